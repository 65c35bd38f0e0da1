/*
 * Stored voice option: a display name and a voice identifier.
 */
namespace QuaviNia.XTime.AICharacter.Character;

public class Timbres
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string Voice { get; set; }
}
