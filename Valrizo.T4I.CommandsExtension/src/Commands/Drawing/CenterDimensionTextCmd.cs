/*
 * Centers the text of the chosen dimensions using the shared dimension-edit flow. Linear and
 * angular dimensions use their own CenterText call. Radius dimensions and any other kind are left
 * unchanged. Diameter dimensions are moved by hand: the text keeps its perpendicular offset from
 * the dimension line but is shifted to the line's midpoint.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands.Drawing
{
    internal class CenterDimensionTextCmd : EditDimensionBaseCmd
    {
        public CenterDimensionTextCmd(Types.Interfaces.IModuleServer moduleServer, CommandExtensionsConfig config)
            : base(moduleServer, config)
        { }

        protected override void EditDimension(GeneralDimension dim)
        {
            switch (dim)
            {
                case LinearGeneralDimension linearGeneralDimension:
                    linearGeneralDimension.CenterText();
                    break;

                case AngularGeneralDimension angularGeneralDimension:
                    angularGeneralDimension.CenterText();
                    break;

                case RadiusGeneralDimension _:
                    break;

                case DiameterGeneralDimension diameterGeneralDimension:
                    CenterDiameterDimensionText(diameterGeneralDimension);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only a straight dimension line is handled. For any other line shape the text is left as
        /// it is.
        /// </summary>
        private void CenterDiameterDimensionText(DiameterGeneralDimension dimension)
        {
            // Get the text origin
            Point2d origin = dimension.Text.Origin;

            // Get the dimension line
            if (!(dimension.DimensionLine is LineSegment2d dimLine)) return;
            // GetMinimumDistance takes its context by ref as an object, so the map is passed
            // through an object variable. After the call the map holds the closest points that the
            // code reads.
            NameValueMap namedValues = ThisApplication.TransientObjects.CreateNameValueMap();
            object namedValuesContext = namedValues;
            ThisApplication.MeasureTools.GetMinimumDistance(origin, dimLine, InferredTypeEnum.kNoInference, InferredTypeEnum.kNoInference, ref namedValuesContext);

            // Get closest point for the origin of dim text
            Point closestPoint = namedValues["ClosestPointTwo"] as Point;
            // With no closest point available, the text origin is not changed.
            if (closestPoint == null) return;

            // Move the text so that it keeps its offset from the line, measured from the line's midpoint
            Vector2d originToTextVector = ThisApplication.TransientGeometry
                .CreateVector2d(origin.X - closestPoint.X, origin.Y - closestPoint.Y);
            // Worked example: line from (0,0) to (10,0) and text origin (2,3) give closest point
            // (2,0) and offset (0,3). The midpoint (5,0) is shifted to the new origin (5,3). The
            // midpoint is copied so that TranslateBy acts on a separate point.
            Point2d newOrigin = dimLine.MidPoint.Copy();
            newOrigin.TranslateBy(originToTextVector);
            dimension.Text.Origin = newOrigin;
        }
    }
}
