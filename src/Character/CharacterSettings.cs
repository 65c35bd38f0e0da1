/*
 * Stored row linking a user to a character and a chosen timbre.
 */
namespace QuaviNia.XTime.AICharacter.Character;

public class CharacterSettings
{
    public Guid Id { get; set; }

    public Guid UserId { get; set; }

    public Guid CharacterId { get; set; }

    public Guid TimbreId { get; set; }
}
