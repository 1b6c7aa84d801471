using System;
using System.Drawing;

namespace CybeRa.Components.TrackBar
{
	/// <summary>
	/// Colour blending used to paint the MAC style track bar. Opacity is given in percent
	/// (0 = only the base colour, 100 = only the blended result).
	/// </summary>
	public static class ColorHelper
	{
		public static Color CreateColorFromRGB(int _red, int _green, int _blue)
		{
			return Color.FromArgb(limit(_red), limit(_green), limit(_blue));
		}

		/// <summary>
		/// Lays _blendColor over _baseColor with the given opacity.
		/// </summary>
		public static Color OpacityMix(Color _blendColor, Color _baseColor, int _opacity)
		{
			return CreateColorFromRGB(
				mix(_blendColor.R, _baseColor.R, _opacity),
				mix(_blendColor.G, _baseColor.G, _opacity),
				mix(_blendColor.B, _baseColor.B, _opacity));
		}

		/// <summary>
		/// Soft light: darker blend colours darken the base, lighter ones lighten it.
		/// </summary>
		public static Color SoftLightMix(Color _baseColor, Color _blendColor, int _opacity)
		{
			return CreateColorFromRGB(
				mix(softLight(_baseColor.R, _blendColor.R), _baseColor.R, _opacity),
				mix(softLight(_baseColor.G, _blendColor.G), _baseColor.G, _opacity),
				mix(softLight(_baseColor.B, _blendColor.B), _baseColor.B, _opacity));
		}

		/// <summary>
		/// Overlay: multiplies dark base values and screens light ones.
		/// </summary>
		public static Color OverlayMix(Color _baseColor, Color _blendColor, int _opacity)
		{
			return CreateColorFromRGB(
				mix(overlay(_baseColor.R, _blendColor.R), _baseColor.R, _opacity),
				mix(overlay(_baseColor.G, _blendColor.G), _baseColor.G, _opacity),
				mix(overlay(_baseColor.B, _blendColor.B), _baseColor.B, _opacity));
		}

		private static int softLight(int _base, int _blend)
		{
			if (_blend < 128)
				return (2 * _base * _blend) / 255 + (_base * _base * (255 - 2 * _blend)) / (255 * 255);
			return (2 * _base * (255 - _blend)) / 255 + (int)(Math.Sqrt(_base / 255.0) * (2 * _blend - 255));
		}

		private static int overlay(int _base, int _blend)
		{
			if (_base < 128)
				return (2 * _base * _blend) / 255;
			return 255 - (2 * (255 - _base) * (255 - _blend)) / 255;
		}

		private static int mix(int _top, int _bottom, int _opacity)
		{
			return (_top * _opacity + _bottom * (100 - _opacity)) / 100;
		}

		private static int limit(int _value)
		{
			return Math.Max(0, Math.Min(255, _value));
		}
	}
}
