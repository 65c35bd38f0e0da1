/*
 * Admin timbre service on the unfiltered generic base, with the create response type reused for
 * updates. GetAsync just forwards to SelectAsync; ChatAppService calls it to load a character's
 * timbre, with no user filter on timbres.
 */
using QuaviNia.XTime.AICharacter.Character.Admin.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.AICharacter.Character;

public interface ITimbresAdminAppService : IAICharacterCrudAppService<TimbresDto, TimbresCreateDto, TimbresCreateResponseDto,
    TimbresUpdateDto, TimbresCreateResponseDto, TimbresPageRequestDto, TimbresPageResponseDto>
{
    Task<TimbresDto> GetAsync(Guid id);
}

public class TimbresAdminAppService(AICharacterDbContext dbContext)
    : AICharacterCrudAppService<Timbres, TimbresDto, TimbresCreateDto, TimbresCreateResponseDto, TimbresUpdateDto, TimbresCreateResponseDto,
        TimbresPageRequestDto, TimbresPageResponseDto>(dbContext), ITimbresAdminAppService, ITransientDependency
{
    public Task<TimbresDto> GetAsync(Guid id)
    {
        return SelectAsync(id);
    }
}
