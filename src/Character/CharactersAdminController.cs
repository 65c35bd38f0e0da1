/*
 * Admin HTTP endpoints for characters, each forwarding to ICharactersAdminAppService and returning
 * its result. Access is layered: the class policy gates every action, and create, update and
 * delete each demand their own permission policy as well. A caller therefore needs both policies
 * to change data, while reads need only the class policy.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.RemoteServices;
using Microsoft.AspNetCore.Mvc;

using QuaviNia.XTime.AICharacter.Character.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;


namespace QuaviNia.XTime.AICharacter.Character
{
    [Area(AICharacterRemoteServiceConsts.ModuleName)]
    [RemoteService(Name = AICharacterRemoteServiceConsts.RemoteServiceName)]
    [Route("api/ai-character/admin/characters")]
    [Authorize("AICharacter.Admin.Characters")]
    public class CharactersAdminController : AICharacterController
    {
        private readonly ICharactersAdminAppService _charactersAdminAppService;

        public CharactersAdminController(ICharactersAdminAppService charactersAdminAppService)
        {
            _charactersAdminAppService = charactersAdminAppService;
        }

        [HttpGet]
        [Route("{id}")]
        public async Task<CharactersDto> SelectAsync(Guid id)
        {
            return await _charactersAdminAppService.SelectAsync(id).ConfigureAwait(false);
        }

        [HttpPost]
        [Authorize("AICharacter.Admin.Characters.Create")]
        public async Task<CharactersCreateResponseDto> InsertAsync(CharactersCreateDto input)
        {
            // Runs only after both the class policy and the Create policy succeed.
            return await _charactersAdminAppService.InsertAsync(input).ConfigureAwait(false);
        }

        [HttpPut]
        [Route("{id}")]
        [Authorize("AICharacter.Admin.Characters.Update")]
        public async Task<CharactersUpdateResponseDto> UpdateAsync(Guid id, CharactersUpdateDto input)
        {
            return await _charactersAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        [HttpDelete]
        [Route("{id}")]
        [Authorize("AICharacter.Admin.Characters.Delete")]
        public async Task DeleteAsync(Guid id)
        {
            await _charactersAdminAppService.DeleteAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// Listing needs only the class policy, and the literal page segment is matched ahead of
        /// the {id} route of SelectAsync.
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<CharactersPageResponseDto>> GetPageAsync(CharactersPageRequestDto input)
        {
            return await _charactersAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
