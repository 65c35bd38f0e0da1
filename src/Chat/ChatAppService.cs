/*
 * Chats with a stored character through an OpenAI client, taking model names from the
 * AI:ChatModel, AI:SpeechModel and AI:TranscriptionModel settings. A text turn sends the
 * character's prompt as the system message and the user's text as the user message. The audio
 * paths build on it: text input is answered and then spoken in the character's timbre, and audio
 * input is first transcribed, then handled as text input.
 */
using OpenAI;
using OpenAI.Audio;
using OpenAI.Chat;
using QuaviNia.XTime.AICharacter.Character;
using QuaviNia.XTime.AICharacter.Chat.App.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.AICharacter.Chat;

public interface IChatAppService
{
    Task<string> CreateAsync(CreateChatDto input);

    Task<byte[]> CreateAudioAsync(CreateChatDto input);

    Task<byte[]> CreateAudioAsync(CreateAudioChatDto input);
}

public class ChatAppService(OpenAIClient client, IConfiguration configuration, ICharactersAppService charactersAppService,
    ITimbresAdminAppService timbresAdminAppService) : IChatAppService, ITransientDependency
{
    public async Task<string> CreateAsync(CreateChatDto input)
    {
        // Loaded through the per-user service, so another user's character throws
        // KeyNotFoundException before any model call.
        var character = await charactersAppService.SelectAsync(input.CharacterId).ConfigureAwait(false);
        ChatCompletion completion = await client.GetChatClient(configuration["AI:ChatModel"])
            .CompleteChatAsync(new SystemChatMessage(character.Prompt), new UserChatMessage(input.Content)).ConfigureAwait(false);
        // Only the first content part's text is returned.
        return completion.Content[0].Text;
    }

    public async Task<byte[]> CreateAudioAsync(CreateChatDto input)
    {
        var character = await charactersAppService.SelectAsync(input.CharacterId).ConfigureAwait(false);
        var timbre = await timbresAdminAppService.GetAsync(character.TimbreId).ConfigureAwait(false);
        BinaryData speech = await client.GetAudioClient(configuration["AI:SpeechModel"])
            .GenerateSpeechAsync(await CreateAsync(input).ConfigureAwait(false), new GeneratedSpeechVoice(timbre.Voice)).ConfigureAwait(false);
        return speech.ToArray();
    }

    public async Task<byte[]> CreateAudioAsync(CreateAudioChatDto input)
    {
        AudioTranscription transcription = await client.GetAudioClient(configuration["AI:TranscriptionModel"])
            .TranscribeAudioAsync(new MemoryStream(input.Audio), "audio.mp3").ConfigureAwait(false);
        return await CreateAudioAsync(new CreateChatDto { CharacterId = input.CharacterId, Content = transcription.Text })
            .ConfigureAwait(false);
    }
}
