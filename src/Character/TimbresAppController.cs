/*
 * Read-only, authenticated access to timbres for app users. The one action returns a page from
 * ITimbresAppService, while the admin controller holds create, update and delete.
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
    [Route("api/ai-character/app/timbres")]
    [Authorize]
    public class TimbresAppController : AICharacterController
    {
        private readonly ITimbresAppService _timbresAppService;

        public TimbresAppController(ITimbresAppService timbresAppService)
        {
            _timbresAppService = timbresAppService;
        }

        /// <summary>
        /// Any authenticated user may list; the request DTO carries the paging input to the
        /// service.
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<TimbresPageResponseDto>> GetPageAsync(TimbresPageRequestDto input)
        {
            return await _timbresAppService.GetPageAsync(input).ConfigureAwait(false);
        }
    }
}
