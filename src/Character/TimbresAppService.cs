/*
 * Timbre listing for users: the interface exposes only paging, so the create and update type slots
 * of the generic base are filled with object.
 */
using QuaviNia.XTime.AICharacter.Character.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.AICharacter.Character;

public interface ITimbresAppService
{
    Task<PagedResultDto<TimbresPageResponseDto>> GetPageAsync(TimbresPageRequestDto input);
}

public class TimbresAppService(AICharacterDbContext dbContext)
    : AICharacterCrudAppService<Timbres, TimbresPageResponseDto, object, object, object, object, TimbresPageRequestDto, TimbresPageResponseDto>(dbContext),
    ITimbresAppService, ITransientDependency;
