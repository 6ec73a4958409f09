using System.Threading;

namespace GarlaDor.Model.Internal
{
    using System;

    /// <summary>
    /// Class for changing work wlane while in specific scope
    /// </summary>
    public sealed class WorkPlaneChanger : IDisposable
    {
        /// <summary>
        /// One lock shared by all instances, so only one thread at a time can hold a changed work
        /// plane. Monitor is reentrant, so nested scopes on the same thread are allowed.
        /// </summary>
        private static readonly object SyncObject = new object();
        private readonly TransformationPlane oldWorkPlane;

        /// <summary>
        /// Changes the work plane within this specific scope
        /// </summary>
        /// <example>
        /// This example show how to set work plane to global for a block of code:
        /// 
        /// <code>
        /// using (new WorkPlaneChanger(new TransformationPlane()))
        /// {
        ///             
        ///         Treceiver receiver = new Treceiver();
        ///         
        ///         receiver.SetUnit(Unit.UnitEnum.mm);
        ///         
        ///         if (handler.GetUnknownType() == Model.UnknownTypes.VectorType)
        ///         {
        ///             Point NewOrigin = new Point(0, 0, 0);
        ///             Point NewAxisX = new Point(0, 1, 0);
        ///             Point NewAxisY = new Point(0, 0, 1);
        ///            
        ///             // NOTE: the coordinates are assumed to be in the currently active work plane
        ///             receiver.SetPoint(NewOrigin);
        ///             receiver.SetPoint(NewAxisX);
        ///             receiver.SetPoint(NewAxisY);
        ///         }
        /// 
        ///         }
        /// </code>
        /// </example>
        /// <param name="plane">The new <see cref="TransformationPlane"/> to use</param>
        public WorkPlaneChanger(TransformationPlane plane)
        {
            // The lock is taken before the plane is read, so another thread cannot change the
            // plane between reading and setting it. Dispose must run on the same thread, because
            // Monitor.Exit needs the owning thread.
            System.Threading.Monitor.Enter(SyncObject);
            try
            {
                var handler = new Model().GetWorkPlaneHandler();
                this.oldWorkPlane = handler.GetCurrentTransformationPlane();
                handler.SetCurrentTransformationPlane(plane);
            }
            catch
            {
                System.Threading.Monitor.Exit(SyncObject);
                throw;
            }
        }

        /// <summary>
        /// Changes the work plane to the model(global coordinates) within this specific scope
        /// </summary>
        public WorkPlaneChanger()
            : this(new TransformationPlane())
        {
        }

        /// <summary>
        /// Release the work plane change
        /// </summary>
        public void Dispose()
        {
            // Restores the saved plane before the lock is released. Nested scopes must be disposed
            // in reverse order for each to restore the plane it saw.
            new Model().GetWorkPlaneHandler().SetCurrentTransformationPlane(this.oldWorkPlane);
            System.Threading.Monitor.Exit(SyncObject);
        }
    }
}
