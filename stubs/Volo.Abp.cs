// Stand-in for the ABP packages that NuGet does not serve: only the members this module calls.
using System.Reflection;
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.RemoteServices;

namespace Volo.Abp.AspNetCore.Mvc
{
    [DependsOn(typeof(AbpRemoteServicesModule))]
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        /// <summary>
        /// Only controllers, a JSON-body convention and a KeyNotFoundException-to-404 filter are
        /// set up here; ABP's own module also sets up conventional controllers and its own
        /// exception handling.
        /// </summary>
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddHttpContextAccessor();
            context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(options =>
            {
                options.Conventions.Add(new RemoteServiceBodyConvention());
                options.Filters.Add(new NotFoundExceptionFilter());
            }));
        }
    }

    // Remote service clients send the input of POST and PUT actions as JSON.
    public class RemoteServiceBodyConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            if (action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute))
            {
                foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass))
                {
                    parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
                }
            }
        }
    }

    public class NotFoundExceptionFilter : IExceptionFilter
    {
        public void OnException(ExceptionContext context)
        {
            if (context.Exception is KeyNotFoundException)
            {
                context.Result = new NotFoundResult();
            }
        }
    }

    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    public static class MvcBuilderExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            return builder.PartManager.ApplicationParts.Any(p => p.Name == assembly.GetName().Name) ? builder : builder.AddApplicationPart(assembly);
        }
    }
}

namespace Volo.Abp.RemoteServices
{
    public class AbpRemoteServicesModule : AbpModule
    {
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public ResourceDictionary Resources { get; } = new();
    }

    public class ResourceDictionary : Dictionary<Type, ResourceBaseTypes>
    {
        public ResourceBaseTypes Get<T>()
        {
            // An unknown type gets a new empty entry here, whereas ABP's dictionary throws for an
            // unregistered resource type.
            return TryGetValue(typeof(T), out var resource) ? resource : this[typeof(T)] = new();
        }
    }

    public class ResourceBaseTypes : List<Type>
    {
        public ResourceBaseTypes AddBaseTypes(params Type[] types)
        {
            AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    /// <summary>
    /// ABP's version range-checks SkipCount and MaxResultCount and caps MaxResultCount at 1000 by
    /// default; this one checks neither.
    /// </summary>
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>
    {
        public long TotalCount { get; set; }

        public IReadOnlyList<T> Items { get; set; }
    }
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }
    }

    public class CurrentUser(IHttpContextAccessor httpContextAccessor) : ICurrentUser, ITransientDependency
    {
        public Guid? Id => Guid.TryParse(httpContextAccessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;
    }
}
