/*
 * Admin HTTP endpoints for timbres, forwarding each request to ITimbresAdminAppService. The class
 * policy gates all actions. Create, update and delete each add a permission policy that must also
 * pass, while the single get and the paged listing need only the class policy.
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
    [Route("api/ai-character/admin/timbres")]
    [Authorize("AICharacter.Admin.Timbres")]
    public class TimbresAdminController : AICharacterController
    {
        private readonly ITimbresAdminAppService _timbresAdminAppService;

        public TimbresAdminController(ITimbresAdminAppService timbresAdminAppService)
        {
            _timbresAdminAppService = timbresAdminAppService;
        }

        /// <summary>
        /// Named GetAsync and calling the service's GetAsync, where the character controllers use
        /// SelectAsync; the route shape is the same.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public async Task<TimbresDto> GetAsync(Guid id)
        {
            return await _timbresAdminAppService.GetAsync(id).ConfigureAwait(false);
        }

        [HttpPost]
        [Authorize("AICharacter.Admin.Timbres.Create")]
        public async Task<TimbresCreateResponseDto> InsertAsync(TimbresCreateDto input)
        {
            return await _timbresAdminAppService.InsertAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// Update shares the create response type, so clients read the same shape after either
        /// call.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("AICharacter.Admin.Timbres.Update")]
        public async Task<TimbresCreateResponseDto> UpdateAsync(Guid id, TimbresUpdateDto input)
        {
            return await _timbresAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        [HttpDelete]
        [Route("{id}")]
        [Authorize("AICharacter.Admin.Timbres.Delete")]
        public async Task DeleteAsync(Guid id)
        {
            await _timbresAdminAppService.DeleteAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// The literal page route is matched ahead of {id}, so a listing request never binds to
        /// GetAsync.
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<TimbresPageResponseDto>> GetPageAsync(TimbresPageRequestDto input)
        {
            return await _timbresAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
