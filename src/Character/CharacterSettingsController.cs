/*
 * Authenticated HTTP endpoints for character settings, each handing the request straight to
 * ICharacterSettingsAppService and returning its result unchanged. Get, update and delete address
 * one record by a Guid route segment, insert posts to the base route, and listing uses the page
 * sub-route. No logic or state lives here beyond the injected service.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.RemoteServices;
using Microsoft.AspNetCore.Mvc;

using QuaviNia.XTime.AICharacter.Character.App.Dtos;
using Microsoft.AspNetCore.Authorization;


namespace QuaviNia.XTime.AICharacter.Character
{
    [Area(AICharacterRemoteServiceConsts.ModuleName)]
    [RemoteService(Name = AICharacterRemoteServiceConsts.RemoteServiceName)]
    [Route("api/ai-character/app/character-settings")]
    [Authorize]
    public class CharacterSettingsController : AICharacterController
    {
        private readonly ICharacterSettingsAppService _characterSettingsAppService;

        public CharacterSettingsController(ICharacterSettingsAppService characterSettingsAppService)
        {
            _characterSettingsAppService = characterSettingsAppService;
        }

        [HttpGet]
        [Route("{id}")]
        public async Task<CharacterSettingsDto> SelectAsync(Guid id)
        {
            // ConfigureAwait(false) skips resuming on a captured context, since nothing after the
            // await needs one.
            return await _characterSettingsAppService.SelectAsync(id).ConfigureAwait(false);
        }

        [HttpPost]
        public async Task<CharacterSettingsCreateResponseDto> InsertAsync(CharacterSettingsCreateDto input)
        {
            return await _characterSettingsAppService.InsertAsync(input).ConfigureAwait(false);
        }

        [HttpPut]
        [Route("{id}")]
        public async Task<CharacterSettingsUpdateResponseDto> UpdateAsync(Guid id, CharacterSettingsUpdateDto input)
        {
            return await _characterSettingsAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        [HttpDelete]
        [Route("{id}")]
        public async Task DeleteAsync(Guid id)
        {
            await _characterSettingsAppService.DeleteAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// The literal page segment outranks the {id} parameter in routing, so GET .../page reaches
        /// this action rather than SelectAsync.
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<CharacterSettingsPageResponseDto>> GetPageAsync(CharacterSettingsPageRequestDto input)
        {
            return await _characterSettingsAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
