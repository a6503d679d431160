/*
 * View model type for this module, adding no members to the shared base.
 */
using GALREVAN.PortalMVC.Models;

namespace GALREVAN.PortalModules.UiDinhdanh.Models.UiDinhdanh
{
    public class UiDinhdanhViewModel : ModuleViewModel
    {
        public UiDinhdanhViewModel() { }
    }
}
