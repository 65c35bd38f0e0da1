/*
 * Empty class with no members, usable only as a type.
 */
namespace QuaviNia.XTime.AICharacter.Localization;

public class AICharacterResource
{
}
