/*
 * Per-user character settings on the generic CRUD base. Query keeps only rows whose UserId equals
 * the signed-in user's id, so select, update and delete of another user's row throw
 * KeyNotFoundException and pages list only one's own rows. NewEntity stamps that id on each new
 * row.
 */
using QuaviNia.XTime.AICharacter.Character.App.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace QuaviNia.XTime.AICharacter.Character;

public interface ICharacterSettingsAppService : IAICharacterCrudAppService<CharacterSettingsDto, CharacterSettingsCreateDto,
    CharacterSettingsCreateResponseDto, CharacterSettingsUpdateDto, CharacterSettingsUpdateResponseDto, CharacterSettingsPageRequestDto,
    CharacterSettingsPageResponseDto>;

public class CharacterSettingsAppService(AICharacterDbContext dbContext, ICurrentUser currentUser)
    : AICharacterCrudAppService<CharacterSettings, CharacterSettingsDto, CharacterSettingsCreateDto, CharacterSettingsCreateResponseDto,
        CharacterSettingsUpdateDto, CharacterSettingsUpdateResponseDto, CharacterSettingsPageRequestDto, CharacterSettingsPageResponseDto>(dbContext),
    ICharacterSettingsAppService, ITransientDependency
{
    protected override IQueryable<CharacterSettings> Query()
    {
        return base.Query().Where(s => s.UserId == currentUser.Id);
    }

    protected override CharacterSettings NewEntity()
    {
        // Id.Value throws when no user id is present.
        return new CharacterSettings { UserId = currentUser.Id.Value };
    }
}
