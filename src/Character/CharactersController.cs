/*
 * Member-facing HTTP endpoints for characters under the app route, each forwarding to
 * ICharactersAppService and returning its result unchanged. Unlike the admin controller, it checks
 * only that the caller is authenticated. Any signed-in user therefore reaches every action,
 * including update and delete, and this class itself applies no further check.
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
    [Route("api/ai-character/app/characters")]
    [Authorize]
    public class CharactersController : AICharacterController
    {
        private readonly ICharactersAppService _charactersAppService;

        public CharactersController(ICharactersAppService charactersAppService)
        {
            _charactersAppService = charactersAppService;
        }

        [HttpGet]
        [Route("{id}")]
        public async Task<CharactersDto> SelectAsync(Guid id)
        {
            return await _charactersAppService.SelectAsync(id).ConfigureAwait(false);
        }

        [HttpPost]
        public async Task<CharactersCreateResponseDto> InsertAsync(CharactersCreateDto input)
        {
            return await _charactersAppService.InsertAsync(input).ConfigureAwait(false);
        }

        [HttpPut]
        [Route("{id}")]
        public async Task<CharactersUpdateResponseDto> UpdateAsync(Guid id, CharactersUpdateDto input)
        {
            // The route id and the input are passed together to the service unchanged.
            return await _charactersAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        [HttpDelete]
        [Route("{id}")]
        public async Task DeleteAsync(Guid id)
        {
            await _charactersAppService.DeleteAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// This action is virtual, unlike the others, so a subclass can override the listing; the
        /// page literal wins over {id} in routing.
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<CharactersPageResponseDto>> GetPageAsync(CharactersPageRequestDto input)
        {
            return await _charactersAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
