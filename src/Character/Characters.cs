/*
 * Stored character with name, system prompt, timbre id and creator id.
 */
namespace QuaviNia.XTime.AICharacter.Character;

public class Characters
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string Prompt { get; set; }

    public Guid TimbreId { get; set; }

    public Guid CreatorId { get; set; }
}
