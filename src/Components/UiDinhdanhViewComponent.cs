/*
 * Shows this module's page by passing the incoming settings string to the inherited Process step,
 * mapping the common module view model it returns onto this module's own view model, and rendering
 * the view at a path built from that common model and fixed folder and file names.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalModules.UiDinhdanh.Models.UiDinhdanh;
using GALREVAN.PortalMVC.Configs;
using GALREVAN.PortalMVC.Models;
using GALREVAN.PortalMng.Business;
using System;
using System.Threading.Tasks;

namespace GALREVAN.PortalModules.UiDinhdanh.Components
{
    public class UiDinhdanhViewComponent : BaseModuleComponent
    {
        public UiDinhdanhViewComponent(
            IServiceProvider serviceProvider,
            Weikio.PluginFramework.Abstractions.IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService,
            TenantSetting tenantSetting)
            : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
        {
        }

        public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            var commonModuleViewModel = await Process(moduleViewModel);
            // The mapping gives the view a model of this module's type, though it carries only the
            // base members.
            var viewModel = AutoMapperUtils.AutoMap<ModuleViewModel, UiDinhdanhViewModel>(commonModuleViewModel);

            // The folder and file names must match where the view file lives for the returned path
            // to find it.
            var viewPath = this.GetViewPath(commonModuleViewModel, "UiDinhdanh", "UiDinhdanh.cshtml");
            return View(viewPath, viewModel);
        }
    }
}
