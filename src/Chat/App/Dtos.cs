/*
 * Chat inputs naming a character plus either text content or raw audio bytes.
 */
namespace QuaviNia.XTime.AICharacter.Chat.App.Dtos;

public class CreateChatDto
{
    public Guid CharacterId { get; set; }

    public string Content { get; set; }
}

public class CreateAudioChatDto
{
    public Guid CharacterId { get; set; }

    public byte[] Audio { get; set; }
}
