/*
 * Module that owns a controller and keeps the controller's Model and Module in step with its own.
 * The model reaches the controller both when it changes and when a controller is attached, so
 * either setup order ends with the same model on both.
 */
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Modules
{
    public abstract class
        ControllableModule<TModule, TModel, TController, TFrontend> : BaseModule<TModule, TModel>
        where TModule : IModule
        where TModel : IModuleModel, new()
        where TController : BaseModuleController<TModule, TModel, TFrontend>
        where TFrontend : IModuleFrontend
    {
        public TController Controller { get; private set; }

        public override TModel Model
        {
            get => base.Model;
            protected set
            {
                // Controller is null until SetController runs, so the push is skipped then; the
                // type constraint makes this cast succeed for any non-null controller.
                var moduleController = (Controller as BaseModuleController<TModule, TModel, TFrontend>);
                moduleController?.SetModel(value);

                base.Model = value;
            }
        }

        public void SetController(TController controller)
        {
            // The controller must be non-null, since GetType is called on it first.
            LpLogger.LOG_D($"Module.SetController(): Setting controller {controller.GetType().Name}.");
            Controller = controller;
            Controller.SetModel(Model);
            Controller.SetModule(this.Cast<TModule>());
        }
    }
}
