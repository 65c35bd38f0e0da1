/*
 * User-facing character service: Query keeps only characters whose CreatorId is the signed-in
 * user's id, so a lookup of anyone else's character raises KeyNotFoundException and pages list
 * only one's own. NewEntity stamps that id as creator, and ChatAppService loads characters through
 * SelectAsync here.
 */
using QuaviNia.XTime.AICharacter.Character.App.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace QuaviNia.XTime.AICharacter.Character;

public interface ICharactersAppService : IAICharacterCrudAppService<CharactersDto, CharactersCreateDto,
    CharactersCreateResponseDto, CharactersUpdateDto, CharactersUpdateResponseDto, CharactersPageRequestDto, CharactersPageResponseDto>;

public class CharactersAppService(AICharacterDbContext dbContext, ICurrentUser currentUser)
    : AICharacterCrudAppService<Characters, CharactersDto, CharactersCreateDto, CharactersCreateResponseDto, CharactersUpdateDto,
        CharactersUpdateResponseDto, CharactersPageRequestDto, CharactersPageResponseDto>(dbContext), ICharactersAppService, ITransientDependency
{
    protected override IQueryable<Characters> Query()
    {
        return base.Query().Where(c => c.CreatorId == currentUser.Id);
    }

    protected override Characters NewEntity()
    {
        return new Characters { CreatorId = currentUser.Id.Value };
    }
}
