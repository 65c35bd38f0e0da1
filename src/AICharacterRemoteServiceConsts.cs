/*
 * Holds this module's remote service name and module name as string constants.
 */
namespace QuaviNia.XTime.AICharacter;

public class AICharacterRemoteServiceConsts
{
    public const string RemoteServiceName = "AICharacter";

    public const string ModuleName = "aiCharacter";
}
