/*
 * Builds and runs the web host: SQLite through the Default connection string, one shared OpenAI
 * client from the AI:ApiKey and AI:BaseUrl settings, JWT bearer authentication, and the ABP module
 * tree rooted at AICharacterHttpApiModule. The schema is created at startup when missing.
 */
using System.ClientModel;
using Microsoft.EntityFrameworkCore;
using OpenAI;
using QuaviNia.XTime.AICharacter;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<AICharacterDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
builder.Services.AddSingleton(new OpenAIClient(new ApiKeyCredential(builder.Configuration["AI:ApiKey"]),
    new OpenAIClientOptions { Endpoint = new Uri(builder.Configuration["AI:BaseUrl"]) }));
builder.Services.AddAuthentication().AddJwtBearer();
builder.Services.AddAuthorization(options =>
{
    // Yields eight policies, AICharacter.Admin.Timbres through
    // AICharacter.Admin.Characters.Delete, each requiring a permission claim equal to its own
    // name.
    foreach (var permission in new[] { "Timbres", "Characters" }.SelectMany(n => new[] { "", ".Create", ".Update", ".Delete" },
        (name, action) => $"AICharacter.Admin.{name}{action}"))
    {
        options.AddPolicy(permission, policy => policy.RequireClaim("permission", permission));
    }
});
var application = builder.Services.AddApplication<AICharacterHttpApiModule>();

var app = builder.Build();
application.Initialize(app.Services);
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<AICharacterDbContext>().Database.EnsureCreated();
}
app.MapControllers();
app.Run();

public partial class Program;
