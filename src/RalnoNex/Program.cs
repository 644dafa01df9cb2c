/*
 * Builds and runs the web API. It binds the JwtSecenekleri and Ayarlar configuration sections,
 * turns on controllers, and validates bearer tokens against the configured secret. Every IServis
 * class and one PostgreSQL connection are registered per request before the controllers are
 * mapped.
 */
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Npgsql;
using RalnoNex.DTO;
using RalnoNex.Servis;

var builder = WebApplication.CreateBuilder(args);
// The options are read eagerly here because the signing key is needed while registering
// authentication, before the app is built.
var jwt = builder.Configuration.GetSection("JwtSecenekleri").Get<JwtSecenekleri>();

builder.Services.Configure<JwtSecenekleri>(builder.Configuration.GetSection("JwtSecenekleri"));
builder.Services.Configure<Ayarlar>(builder.Configuration.GetSection("Ayarlar"));
// IncludeFields makes JSON read and write public fields as well as properties.
builder.Services.AddControllers().AddJsonOptions(o => o.JsonSerializerOptions.IncludeFields = true);
// Tokens are checked against the symmetric key only; issuer and audience are not validated.
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
    .AddJwtBearer(o => o.TokenValidationParameters = new TokenValidationParameters
    {
        IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt.Secret)),
        ValidateIssuer = false,
        ValidateAudience = false,
    });
builder.Services.AddHttpContextAccessor();

// UnitOfWork, IslemServis and every service class, one instance per request.
foreach (var tip in typeof(IServis).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(IServis).IsAssignableFrom(t)))
    builder.Services.AddScoped(tip);
// This resolves to the same scoped AktifKullanici instance, so its cached user is shared within a
// request. It requires AktifKullanici to be among the scoped registrations above.
builder.Services.AddScoped<IAktifKullanici>(sp => sp.GetRequiredService<AktifKullanici>());
// One connection per request is shared by every service and AktifKullanici in that scope.
builder.Services.AddScoped<IDbConnection>(sp => new NpgsqlConnection(sp.GetRequiredService<IConfiguration>().GetConnectionString("RalnoNex")));

var app = builder.Build();
// Authentication must come before authorization so that the user is known when policies run.
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();

public partial class Program
{
}
