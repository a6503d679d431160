/*
 * Stand-in for the unpublished portal: its host, serving /?settings=..., and the types the module uses.
 */
using AutoMapper;
using GALREVAN.PortalMng.Business;
using GALREVAN.PortalMVC.Configs;
using GALREVAN.PortalMVC.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;

// Runs a web app whose default route passes the settings query value to the UiDinhdanh view
// component; the base component reads that value as JSON with Title and Skin, and builds view
// paths under that skin's folder or Default.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddSingleton<IPluginCatalog, PortalServices>();
builder.Services.AddSingleton<IPortalSettingService, PortalServices>();
builder.Services.AddSingleton<TenantSetting>();
var app = builder.Build();
app.MapDefaultControllerRoute();
app.Run();

public class PortalServices : IPluginCatalog, IPortalSettingService { }

public class HomeController : Controller
{
    public IActionResult Index(string settings)
    {
        return ViewComponent("UiDinhdanh", new { moduleViewModel = settings });
    }
}

namespace Weikio.PluginFramework.Abstractions
{
    public interface IPluginCatalog { }
}

namespace GALREVAN.PortalMng.Business
{
    public interface IPortalSettingService { }
}

namespace GALREVAN.PortalMVC.Configs
{
    public class TenantSetting { }
}

namespace GALREVAN.PortalMVC.Models
{
    public class ModuleViewModel
    {
        public string Title { get; set; }
        public string Skin { get; set; }
    }
}

namespace GALREVAN.Framework.Common
{
    public static class AutoMapperUtils
    {
        public static TDestination AutoMap<TSource, TDestination>(TSource source)
        {
            return new MapperConfiguration(cfg => cfg.CreateMap<TSource, TDestination>())
                .CreateMapper().Map<TDestination>(source);
        }
    }
}

namespace GALREVAN.PortalModules.Base.Business
{
    public abstract class BaseModuleComponent : ViewComponent
    {
        protected BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService, TenantSetting tenantSetting) { }

        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);

        protected Task<ModuleViewModel> Process(string moduleViewModel)
        {
            return Task.FromResult(string.IsNullOrEmpty(moduleViewModel)
                ? new ModuleViewModel()
                : JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel));
        }

        protected string GetViewPath(ModuleViewModel model, string folder, string file)
        {
            return $"~/Skins/{model.Skin ?? "Default"}/{folder}/{file}";
        }
    }
}
