/*
 * Manages one plugin dialog type through a strategy chosen once from that type: a Windows Forms
 * form, a WPF window, or an object that does nothing for any other type. The handler forwards each
 * call and keeps only WasShown and the attribute manager returned by LoadTemporarily.
 * InitializePluginDialog must run first, because most strategy methods check for a created form or
 * window and otherwise do nothing or return null. CloseDialog closes only a dialog that was shown,
 * then drops the instance, so it must be initialized again before reuse. Localize reads
 * translation tables named after the plugin assembly and takes the language from the settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using Window = System.Windows.Window;
using GarlaDor.Datatype;
using GarlaDor.Dialog.UIControls;
using GarlaDor.DialogInternal;
using Action = System.Action;

namespace GarlaDor.Dialog
{
    /// <summary>
    /// Each instance serves one dialog type; the type is fixed at construction and cannot be null.
    /// </summary>
    internal class PluginDialogHandler
    {
        /// <summary>
        /// Avoids run-time checks by internalizing dialog-handling.
        /// On construction, the correct Strategy is chosen and thereafter
        /// the types of dialogs will not be checked in PluginDialogHandler,
        /// but will be handled by its Strategy.
        /// </summary>
        private readonly PluginDialogStrategy pluginDialogStrategy;
        
        public Type Type { get; private set; }

        public AttributeManager Manager { get; private set; }

        /// <summary>
        /// Set by Show and cleared by Reset, so CloseDialog only asks the strategy to close a
        /// dialog shown since the last reset.
        /// </summary>
        public bool WasShown { get; private set; }

        public object Dialog => pluginDialogStrategy.GetDialog();

        /// <summary>
        /// True once a dialog was created but its form is disposed or its WPF window has no Win32
        /// handle; false before creation.
        /// </summary>
        public bool IsInvalidInstance => pluginDialogStrategy.IsInvalidInstance();

        public bool IsInvokeRequired => pluginDialogStrategy.IsInvokeRequired();

        public bool IsDialogCreated => pluginDialogStrategy.IsDialogCreated();

        public PluginDialogHandler(Type type)
        {
            this.Type = type ?? throw new ArgumentNullException(nameof(type));
            pluginDialogStrategy = CreateFromType(type);
            // Stays null until LoadTemporarily runs, and is replaced on every later call.
            this.Manager = null;
        }

        public void InitializePluginDialog()
        {
            pluginDialogStrategy.InitializePluginDialog();
        }

        public void Reload()
        {
            pluginDialogStrategy.Reload();
        }

        public void Show()
        {
            pluginDialogStrategy.Show();
            // The flag is set even when the strategy had nothing to show, such as before
            // initialization or for an unsupported type.
            WasShown = true;
        }

        public void PerformDialogGet()
        {
            pluginDialogStrategy.PerformDialogGet();
        }

        public void RefreshForm(Action refreshFinishedAction)
        {
            pluginDialogStrategy.RefreshForm(refreshFinishedAction);
        }

        public void LoadTemporarily()
        {
            Manager = pluginDialogStrategy.LoadTemporarily();
        }

        public void CloseDialog()
        {
            if (WasShown)
            {
                pluginDialogStrategy.CloseDialog();
            }

            // Reset always runs, even when the dialog was never shown, so the created instance is
            // dropped in every case.
            Reset();
        }

        public bool Localize()
        {
            Localization localization = pluginDialogStrategy.GetLocalization();
            // No created dialog, or a dialog with no Localization, gives false before any file is
            // read.
            if (localization == null)
            {
                return false;
            }

            // Tables are read before the language is set; the language only affects lookups, so
            // this order does not change which text is found.
            LoadLocalizationFromFile(Type.Assembly, localization);
            // A setting that is not a string gives a null language, and lookups then leave the
            // text unchanged.
            localization.Language = Settings.GetValue("language") as string;

            pluginDialogStrategy.Localize(localization);

            return true;
        }

        private void Reset()
        {
            pluginDialogStrategy.Reset();
            WasShown = false;
        }

        /// <summary>
        /// Tries tables beside the assembly first, with ".dll" in its path replaced by ".aid",
        /// ".ail" and ".xml", then the table named after the assembly in the installation's
        /// localization folder. An assembly whose path has no ".dll" keeps its own extension, which
        /// LoadFile does not read. LoadFile keeps a list of names it has seen, so repeated calls do
        /// not read the same file twice.
        /// </summary>
        private static void LoadLocalizationFromFile(Assembly assembly, Localization localization)
        {
            try
            {
                string fileName = assembly.Location.Replace(".dll", ".aid");
                localization.LoadFile(fileName);
            }
            catch (FileNotFoundException)
            {
                // Suppress exception.
            }

            try
            {
                string fileName = assembly.Location.Replace(".dll", ".ail");
                localization.LoadFile(fileName);
            }
            catch (FileNotFoundException)
            {
                // Suppress exception.
            }

            try
            {
                string fileName = assembly.Location.Replace(".dll", ".xml");
                localization.LoadFile(fileName);
            }
            catch (FileNotFoundException)
            {
                // Suppress exception.
            }

            try
            {
                string fileName = assembly.GetName().Name + ".ail";
                fileName = Localization.GetLocalizationFileFullPath(fileName);
                if (File.Exists(fileName))
                {
                    localization.LoadFile(fileName);
                }

                // Checked again after the load, so the XML table in the localization folder is
                // tried only when no AIL table exists there.
                if (!File.Exists(fileName))
                {
                    fileName = assembly.GetName().Name + ".xml";
                    fileName = Localization.GetLocalizationFileFullPath(fileName);
                    localization.LoadFile(fileName);
                }
            }
            catch (FileNotFoundException)
            {
                // Suppress exception.
            }
        }

        /// <summary>
        /// Holds one live PluginFormBase; every method except InitializePluginDialog acts only once
        /// that form exists.
        /// </summary>
        private class WinFormsDialog : PluginDialogStrategy
        {
            private PluginFormBase form;
            private readonly Type type;

            public WinFormsDialog(Type type)
            {
                this.type = type;
            }

            public Localization GetLocalization()
            {
                return this.form?.Localization;
            }

            public void InitializePluginDialog()
            {
                // CreateFromType picks this strategy only for subclasses of PluginFormBase, so the
                // cast gives the new form, built with its parameterless constructor.
                PluginFormBase formInstance = Activator.CreateInstance(type) as PluginFormBase;
                formInstance.SetModelDataStorage(new DialogDataStorage());
                formInstance.InitializeForm();
                // The field is set only after InitializeForm returns, so a failing initialization
                // leaves the previous value in place.
                this.form = formInstance;
            }

            public bool IsDialogCreated()
            {
                return this.form != null;
            }

            public bool IsInvokeRequired()
            {
                return this.form?.InvokeRequired ?? false;
            }

            public AttributeManager LoadTemporarily()
            {
                if (this.form != null)
                {
                    // A separate, throwaway form gets temporary storage and is initialized only to
                    // obtain its attribute manager; the using block disposes it, and the live form
                    // is untouched.
                    using (PluginFormBase tempForm = Activator.CreateInstance(type) as PluginFormBase)
                    {
                        tempForm.SetTemporaryDataStorage(new DialogDataStorage());
                        tempForm.InitializeForm();
                        return tempForm.GetAttributeManager();
                    }
                }
                return null;
            }

            public void PerformDialogGet()
            {
                if (this.form != null)
                {
                    // Get runs through the form's InvokeInUI, and any exception it throws is
                    // swallowed in PerformDialogFormGet.
                    form.InvokeInUI(PerformDialogFormGet);
                }
            }

            /// <summary>
            /// With no form, refreshFinishedAction is not invoked.
            /// </summary>
            public void RefreshForm(Action refreshFinishedAction)
            {
                if (this.form != null)
                {
                    // Size and location are stored before the refresh is queued on the form's UI
                    // thread.
                    FormBorders.StoreFormSizeAndLocation(form);
                    this.form.InvokeInUI(() => PerformRefreshForm(refreshFinishedAction));
                }
            }

            public void Reload()
            {
                if (this.form != null)
                {
                    // A second instance with null model storage runs ReloadForm and is disposed
                    // straight away; this method does not touch the live form.
                    using (PluginFormBase reloadFormInstance = Activator.CreateInstance(type) as PluginFormBase)
                    {
                        reloadFormInstance.SetModelDataStorage(null);
                        reloadFormInstance.ReloadForm();
                    }
                }
            }
            
            public void Show()
            {
                this.form?.DoShowForm();
            }

            /// <summary>
            /// In case of "InvokeInUI", ensure that messages are handled,
            /// otherwise delayed transient actions might happen, like WM_KILLFOCUS
            /// </summary>
            public void CloseDialog()
            {
                if (this.form != null && !this.form.IsDisposed)
                {
                    PluginFormBase localForm = this.form; // copy for closure, since the CloseDialog could happen the
                    // next frame after calling this method, at which point `this.form` might not point to the correct one.
                    localForm.InvokeInUI(() => { localForm.Close(); });
                }
            }

            public void Localize(Localization localization)
            {
                // Reached only through PluginDialogHandler.Localize, which returns early when no
                // form exists.
                localization.Localize(this.form);
            }

            public void Reset()
            {
                this.form = null;
            }

            public bool IsInvalidInstance()
            {
                // True only for a form that exists but has been disposed.
                return this.form != null && this.form.IsDisposed;
            }

            public object GetDialog()
            {
                return this.form;
            }

            /// <summary>
            /// Activate, DoInitializeForm and DoLoad run in that order; an exception skips the
            /// remaining steps, and the finally block still calls refreshFinishedAction, so a
            /// waiting caller is always released.
            /// </summary>
            private void PerformRefreshForm(Action refreshFinishedAction)
            {
                try
                {
                    this.form.Activate();
                    this.form.DoInitializeForm();
                    this.form.DoLoad();
                }
                catch (Exception)
                {
                    // Suppress exception
                }
                finally
                {
                    refreshFinishedAction?.Invoke();
                }
            }

            private void PerformDialogFormGet()
            {
                try
                {
                    this.form.Get();
                }
                catch (Exception)
                {
                    // Suppress exception
                }
            }
        }


        /// <summary>
        /// Like the form strategy, but it also builds a view model that is passed both to the
        /// window's constructor and to SetViewModel.
        /// </summary>
        private class WpfDialog : PluginDialogStrategy
        {
            private readonly Type type;
            private object viewModel;
            private PluginWindowBase window;

            public WpfDialog(Type dialogType)
            {
                type = dialogType;
            }

            public Localization GetLocalization()
            {
                return this.window?.Localization;
            }

            public void InitializePluginDialog()
            {
                // The view model's type is read from the single public constructor of the window
                // type; the same object is kept in the field for the window's lifetime.
                object viewModel = GetPluginViewModelFromConstructor(this.type);

                var constructorArguments = new[] { viewModel };
                var window = Activator.CreateInstance(this.type, constructorArguments) as PluginWindowBase;

                window.SetModelDataStorage(new DialogDataStorage());
                window.SetViewModel(viewModel);
                window.InitializeWindow();

                this.viewModel = viewModel;
                this.window = window;
            }

            public bool IsDialogCreated()
            {
                return this.window != null;
            }

            public bool IsInvokeRequired()
            {
                // Dispatcher.CheckAccess is false when the calling thread is not the window's
                // dispatcher thread, so a call must then be marshalled.
                return this.window != null && !this.window.Dispatcher.CheckAccess();
            }

            public AttributeManager LoadTemporarily()
            {
                if (this.window != null)
                {
                    object tempViewModel = GetPluginViewModelFromConstructor(this.type);
                    var constructorArguments = new[] { tempViewModel };

                    using (PluginWindowBase temporaryWindow = Activator.CreateInstance(
                        this.type, constructorArguments) as PluginWindowBase)
                    {
                        temporaryWindow.SetTemporaryDataStorage(new DialogDataStorage());
                        temporaryWindow.SetViewModel(tempViewModel);
                        temporaryWindow.InitializeWindow();

                        AttributeManager attributeManager = temporaryWindow.GetAttributeManager();
                        // Listeners are removed and the window is closed before the using block
                        // disposes it, so the throwaway window keeps no link to its view model.
                        temporaryWindow.RemoveViewModelAndListeners();
                        temporaryWindow.Close();

                        return attributeManager;
                    }
                }
                return null;
            }

            public void PerformDialogGet()
            {
                if (this.window != null)
                {
                    this.window.InvokeInUI(PerformDialogFormGet);
                }
            }

            public void RefreshForm(Action refreshFinishedAction)
            {
                if (this.window != null)
                {
                    FormBorders.StoreFormSizeAndLocation(this.window);
                    this.window.InvokeInUI(() => PerformRefreshForm(refreshFinishedAction));
                }
            }

            public void Reload()
            {
                if (this.window != null)
                {
                    object reloadViewModel = GetPluginViewModelFromConstructor(this.type);
                    var arguments = new[] { reloadViewModel };

                    using (PluginWindowBase temporaryWindow = Activator.CreateInstance(
                        this.type, arguments) as PluginWindowBase)
                    {
                        temporaryWindow.SetModelDataStorage(null);
                        temporaryWindow.SetViewModel(reloadViewModel);
                        // The reload runs on a fresh window and view model with null storage; the
                        // live window is not touched here.
                        temporaryWindow.ReloadWindow();
                    }
                }
            }

            public void Show()
            {
                this.window?.DoShowWindow();
            }

            public void CloseDialog()
            {
                // Closing is attempted only when the window has a Win32 handle; the copy in
                // localWindow keeps the queued close aimed at this window even after Reset clears
                // the field.
                if (this.window != null && new WindowInteropHelper(this.window).Handle != IntPtr.Zero)
                {
                    PluginWindowBase localWindow = this.window;
                    localWindow.InvokeInUI(() =>
                    {
                        localWindow.RemoveViewModelAndListeners();
                        localWindow.Close();
                    });
                }
            }

            public void Localize(Localization localization)
            {
            }

            public void Reset()
            {
                this.window = null;
                this.viewModel = null;
            }

            public bool IsInvalidInstance()
            {
                // True for a window that exists but has no Win32 handle.
                return this.window != null && new WindowInteropHelper(this.window).Handle == IntPtr.Zero;
            }

            public object GetDialog()
            {
                return this.window;
            }

            /// <summary>
            /// Same order and error handling as the form strategy: the callback always runs, even
            /// when a step throws.
            /// </summary>
            private void PerformRefreshForm(Action refreshFinishedAction)
            {
                try
                {
                    this.window.Activate();
                    this.window.DoInitializeWindow();
                    this.window.DoLoad();
                }
                catch (Exception)
                {
                    // Suppress exception
                }
                finally
                {
                    refreshFinishedAction?.Invoke();
                }
            }

            private void PerformDialogFormGet()
            {
                try
                {
                    this.window.Get();
                }
                catch (Exception)
                {
                    // Suppress exception
                }
            }

            /// <summary>
            /// Requires exactly one public constructor and builds its first parameter's type
            /// through its parameterless constructor; more than one constructor gives null. A
            /// value-type parameter is rejected with an exception that names the dialog type.
            /// </summary>
            private static object GetPluginViewModelFromConstructor(Type dialogtype)
            {
                ConstructorInfo[] constructors = dialogtype.GetConstructors();
                if(constructors.Count() != 1)
                {
                    return null;
                }
                ParameterInfo parameter = constructors[0].GetParameters()?[0];
                if (parameter == null)
                {
                    return null;
                }
                if (!parameter.ParameterType.IsClass)
                {
                    throw new Exception($"{dialogtype}: invalid constructor parameter, type {parameter.ParameterType} must be class (not value type)");
                }
                return parameter.ParameterType.Assembly.CreateInstance(parameter.ParameterType.FullName);
            }
        }

        /// <summary>
        /// Used for types that are neither forms nor WPF plugin windows; every method does nothing
        /// or returns an empty result, and two of them write a trace message.
        /// </summary>
        private class NoDialog : PluginDialogStrategy
        {
            private readonly Type type;

            public NoDialog(Type type)
            {
                this.type = type;
            }

            public void CloseDialog()
            {
                // Do nothing
            }

            public object GetDialog()
            {
                return null;
            }

            public Localization GetLocalization()
            {
                return null;
            }

            public void InitializePluginDialog()
            {
                Trace.WriteLine($"Trying to initialize wrong dialog type: {this.type}", "GarlaDor.Dialog.Dialogs");
            }

            public bool IsDialogCreated()
            {
                return false;
            }

            public bool IsInvalidInstance()
            {
                return false;
            }

            public bool IsInvokeRequired()
            {
                return false;
            }

            public AttributeManager LoadTemporarily()
            {
                return null;
            }

            public void Localize(Localization localization)
            {
                // Do nothing
            }

            public void PerformDialogGet()
            {
                // Do nothing
            }

            public void RefreshForm(Action refreshFinishedAction)
            {
                Trace.WriteLine($"Trying to refresh wrong dialog type: {this.type}", "GarlaDor.Dialog.Dialogs");
                // The callback is still invoked, so a caller waiting for the refresh to finish is
                // released.
                refreshFinishedAction?.Invoke();
            }

            public void Reload()
            {
                // Do nothing
            }

            public void Reset()
            {
                // Do nothing
            }

            public void Show()
            {
                // Do nothing
            }
        }

        private static PluginDialogStrategy CreateFromType(Type dialogType)
        {
            // The Windows Forms test comes first and uses IsSubclassOf, so PluginFormBase itself
            // falls through to the later checks.
            if (dialogType.IsSubclassOf(typeof(PluginFormBase)))
            {
                return new WinFormsDialog(dialogType);
            }

            // The WPF base type is matched through PluginLoader by the name held in
            // PluginWindowBaseName, not by a type reference.
            if (PluginLoader.DerivesFrom(dialogType, PluginLoader.PluginWindowBaseName))
            {
                return CreateWpfDialog(dialogType);
            }

            return new NoDialog(dialogType);
        }

        /// <summary>Apart, so that only a WPF dialog loads the WPF strategy's types (see PluginLoader.PluginWindowBaseName).</summary>
        private static PluginDialogStrategy CreateWpfDialog(Type dialogType)
        {
            return new WpfDialog(dialogType);
        }
        

        /// <summary>
        /// Operations each dialog kind implements. PluginDialogHandler calls only these, so it
        /// never tests the dialog's kind after construction.
        /// </summary>
        private interface PluginDialogStrategy
        {
            void CloseDialog();
            object GetDialog();
            Localization GetLocalization();
            void InitializePluginDialog();
            bool IsDialogCreated();
            bool IsInvalidInstance();
            bool IsInvokeRequired();
            AttributeManager LoadTemporarily();
            void Localize(Localization localization);
            void PerformDialogGet();
            void RefreshForm(Action refreshFinishedAction);
            void Reload();
            void Reset();
            void Show();
        }
    }
}
