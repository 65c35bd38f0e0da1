/*
 * Authenticated chat endpoints that pass a request to IChatAppService and return either text or
 * audio bytes. Three POST actions are told apart by route. The base route returns a string, audio
 * takes the same CreateChatDto and returns bytes, and audio-to-audio takes CreateAudioChatDto.
 */
using Microsoft.AspNetCore.Authorization;

using Microsoft.AspNetCore.Mvc;
using Volo.Abp.RemoteServices;

using QuaviNia.XTime.AICharacter.Chat.App.Dtos;

namespace QuaviNia.XTime.AICharacter.Chat;

[Area(AICharacterRemoteServiceConsts.ModuleName)]
[RemoteService(Name = AICharacterRemoteServiceConsts.RemoteServiceName)]
[Route("api/ai-character/app/chat")]
[Authorize]
public class ChatController : AICharacterController
{
    private readonly IChatAppService _chatAppService;

    public ChatController(IChatAppService chatAppService)
    {
        _chatAppService = chatAppService;
    }

    [HttpPost]
    public async Task<string> CreateAsync(CreateChatDto input)
    {
        return await _chatAppService.CreateAsync(input).ConfigureAwait(false);
    }

    [HttpPost]
    [Route("audio")]
    public async Task<byte[]> CreateAudioAsync(CreateChatDto input)
    {
        return await _chatAppService.CreateAudioAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// This action shares the C# name CreateAudioAsync with the one above; routing picks it by
    /// path, not by parameter type.
    /// </summary>
    [HttpPost]
    [Route("audio-to-audio")]
    public async Task<byte[]> CreateAudioAsync(CreateAudioChatDto input)
    {
        return await _chatAppService.CreateAudioAsync(input).ConfigureAwait(false);
    }
}
