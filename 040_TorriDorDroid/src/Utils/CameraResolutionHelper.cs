/*
 * Picks a camera preview resolution whose shape matches a view, then works out the margins that
 * make the preview fill that view. FindSimilarResolution compares aspect ratios rounded to one
 * decimal. When no resolution is close, it falls back to the tallest one. GetAdjustmentPadding
 * takes the chosen resolution and returns negative padding for the two edges where the scaled
 * preview overflows.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;
using Math = System.Math;

namespace TorriDor.Droid.Utils
{
    public class CameraResolutionHelper
    {
        /// <summary>
        /// Largest accepted gap between rounded ratios; a candidate 0.3 away is skipped even when
        /// it is the nearest.
        /// </summary>
        const double MinDiff = 0.2;

        public ZXing.Mobile.CameraResolution FindSimilarResolution(int viewHeight, int viewWidth, List<ZXing.Mobile.CameraResolution> availableResolutions)
        {
            if (availableResolutions == null || availableResolutions.Count == 0)
            {
                return null;
            }

            float viewHeightFloat = viewHeight;
            float viewWidthFloat = viewWidth;
            // Height over width, not long side over short side: a portrait 1920x1080 view gives
            // 1.8 and a landscape one 0.6, while camera ratios below are never under 1.
            double viewAspectRatio = Math.Round(viewHeightFloat / viewWidthFloat, 1);

            ZXing.Mobile.CameraResolution bestResolution = null;
            double diffAspect = double.MaxValue;

            ZXing.Mobile.CameraResolution firstResolution = availableResolutions[0];
            ZXing.Mobile.CameraResolution lastResolution = availableResolutions[availableResolutions.Count - 1];
            // Only the two ends are compared. A list rising in height is reversed in place, which
            // changes the caller's list, so the scan and fallback start from the tallest entry.
            if (firstResolution.Height < lastResolution.Height)
            {
                availableResolutions.Reverse();
            }

            foreach (ZXing.Mobile.CameraResolution res in availableResolutions)
            {
                double cameraAspectRatio = CalculateAspectRatio(res.Height, res.Width);

                double diffAspectTmp = Math.Abs(cameraAspectRatio - viewAspectRatio);

                // Strict less-than keeps the earlier, taller entry on a tie. With a view at 1.8, a
                // 1280x720 entry gives 1.8 and a gap of 0 and wins, while 640x480 gives 1.3 and a
                // gap of 0.5 and is rejected.
                if (diffAspectTmp <= MinDiff)
                {
                    if (diffAspectTmp < diffAspect)
                    {
                        bestResolution = res;
                        diffAspect = diffAspectTmp;
                    }
                }
            }

            // With nothing within MinDiff, the first entry is used, which is the tallest after the
            // reversal.
            bestResolution = bestResolution ?? availableResolutions[0];
            double cameraAspect = CalculateAspectRatio(bestResolution.Height, bestResolution.Width);
            LpLogger.LOG_D($"[CameraResolutionHelper] View height: {viewHeight} width: {viewWidth} aspect: {viewAspectRatio}");
            LpLogger.LOG_D($"[CameraResolutionHelper] Best camera resolution height: {bestResolution.Height} width: {bestResolution.Width} aspect: {cameraAspect}");

            return bestResolution;
        }

        /// <summary>
        /// Long side over short side rounded to one decimal, so 720x1280 and 1280x720 both give
        /// 1.8.
        /// </summary>
        double CalculateAspectRatio(int height, int width)
        {
            float aspect;
            if (height > width)
            {
                aspect = height / (float)width;
            }
            else
            {
                aspect = width / (float)height;
            }

            return Math.Round(aspect, 1);
        }

        public AdjustPadding GetAdjustmentPadding(int viewHeight, int viewWidth, ZXing.Mobile.CameraResolution cameraResolution)
        {
            int cameraHeight, cameraWidth;

            // Treats the camera as portrait so its sides line up with the view's height and width.
            if (cameraResolution.Height > cameraResolution.Width)
            {
                cameraHeight = cameraResolution.Height;
                cameraWidth = cameraResolution.Width;
            }
            else
            {
                cameraHeight = cameraResolution.Width;
                cameraWidth = cameraResolution.Height;
            }

            float heightRatio = viewHeight / (float)cameraHeight;
            float widthRatio = viewWidth / (float)cameraWidth;

            // The preview is scaled by the smaller ratio, and the leftover is truncated, halved
            // and made negative. Example: a 2000x1000 view and a 1280x720 camera give ratios
            // 1.5625 and about 1.389. Then 2000 minus 1778 gives 222, which becomes -111 on Left
            // and Right.
            if (heightRatio > widthRatio)
            {
                int padding = (int)(viewHeight - cameraHeight * widthRatio) / 2;
                padding = Math.Abs(padding) * -1;

                return new AdjustPadding
                {
                    Top = 0,
                    Bottom = 0,
                    Left = padding,
                    Right = padding
                };
            }
            else if (heightRatio < widthRatio)
            {
                int padding = (int)(viewWidth - cameraWidth * heightRatio) / 2;
                padding = Math.Abs(padding) * -1;

                return new AdjustPadding
                {
                    Top = padding,
                    Bottom = padding,
                    Left = 0,
                    Right = 0
                };
            }

            // Equal ratios mean the shapes already match, so no edge moves.
            return new AdjustPadding
            {
                Top = 0,
                Bottom = 0,
                Left = 0,
                Right = 0
            };
        }
    }
}
