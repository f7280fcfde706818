using Inventor;
using log4net;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Valrizo.T4I.CommandsExtension.CameraSync
{
    /// <summary>
    /// Keeps the cameras of two views alike: Start gives the second view the first one's camera,
    /// then a timer copies the camera of whichever view was moved since the last tick to the
    /// other one.
    /// </summary>
    internal class CameraSynchroniser
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Inventor.View view1;
        private readonly Inventor.View view2;
        private readonly Timer timer = new Timer { Interval = 100 };
        private Camera lastCamera1;
        private Camera lastCamera2;

        public CameraSynchroniser(Inventor.Application inventor, Inventor.View view1, Inventor.View view2)
        {
            this.view1 = view1;
            this.view2 = view2;
            timer.Tick += Timer_Tick;
        }

        public void Start()
        {
            CopyCamera(view1, view2);
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!SameCamera(view1.Camera, lastCamera1))
                    CopyCamera(view1, view2);
                else if (!SameCamera(view2.Camera, lastCamera2))
                    CopyCamera(view2, view1);
            }
            catch (Exception ex)
            {
                // A view that was closed cannot be read any more: the synchronisation ends.
                log.Error("Camera sync stopped", ex);
                Stop();
            }
        }

        private void CopyCamera(Inventor.View source, Inventor.View target)
        {
            Camera sourceCamera = source.Camera;
            Camera targetCamera = target.Camera;
            targetCamera.Eye = sourceCamera.Eye;
            targetCamera.Target = sourceCamera.Target;
            targetCamera.UpVector = sourceCamera.UpVector;
            targetCamera.Apply();

            lastCamera1 = view1.Camera;
            lastCamera2 = view2.Camera;
        }

        private static bool SameCamera(Camera camera, Camera other)
        {
            return camera.Eye.IsEqualTo(other.Eye) && camera.Target.IsEqualTo(other.Target) && camera.UpVector.IsEqualTo(other.UpVector);
        }
    }
}
