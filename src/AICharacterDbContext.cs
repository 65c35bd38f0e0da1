/*
 * EF Core context over three tables, for characters, timbres and per-user character settings, each
 * keyed by a Guid Id.
 */
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.AICharacter.Character;

namespace QuaviNia.XTime.AICharacter;

public class AICharacterDbContext(DbContextOptions<AICharacterDbContext> options) : DbContext(options)
{
    public DbSet<Characters> Characters { get; set; }

    public DbSet<Timbres> Timbres { get; set; }

    public DbSet<CharacterSettings> CharacterSettings { get; set; }
}
