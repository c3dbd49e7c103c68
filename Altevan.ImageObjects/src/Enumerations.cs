/*
 * Defines the named option sets of the image objects library: annotation tool actions and modes,
 * image axes, edge handling at borders, buffering and display modes, filter operations and grabber
 * kinds. Each member has an explicit integer value, so the numbers stay fixed even if members are
 * reordered.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Forms;
using Altevan.ImageObjects;
using Altevan.ImageObjects.Properties;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
	#region Enumerations
	public enum AddMultiplyTypes
	{
		Add = 0,
		Multiply = 1
	}

	public enum AnnotationToolActions
	{
		ChangedSelection = 0,
		CreatedItem = 1,
		DeletedItem = 2,
		MovingSelection = 3,
		ResizingItem = 4,
		ClonedSelection = 5
	}

	/// <summary>
	/// Values other than None are separate bits (1, 2, 4, 8, 16), so restrictions combine by
	/// bitwise OR; for example CannotMove | CannotResize is 3. CannotModify is 255, which contains
	/// every one of those bits.
	/// </summary>
	public enum AnnotationToolEditingTypes
	{
		None = 0,
		CannotMove = 1,
		CannotResize = 2,
		CannotDelete = 4,
		CannotClone = 8,
		CannotSelect = 16,
		CannotModify = 255
	}

	public enum AnnotationToolModes
	{
		Off = 0,
		MouseSelect = 1,
		MouseCreate = 2
	}

	/// <summary>
	/// The five axes are numbered 0 to 4, and GrabberCOMInputWrapper turns a short axis number into
	/// this type by a direct cast.
	/// </summary>
	public enum Axes
	{
		X = 0,
		Y = 1,
		Z = 2,
		T = 3,
		B = 4
	}

	public enum BinaryEdgeTypes
	{
		NoEdge = 0,
		DefaultEdge = 1,
		ZeroSourceEdge = 2,
		NonZeroSourceEdge = 3,
		ReplicatedSourceEdge = 4,
		ZeroDestinationEdge = 5,
		NonZeroDestinationEdge = 6,
		ReplicatedDestinationEdge = 7
	}

	public enum BufferModes
	{
		Automatic = 0,
		Never = 1,
		Images = 2,
		Always = 3,
		NonScreen = 4
	}

	public enum ComplexForms
	{
		ComplexConjugate = 0,
		Squared = 1,
		Direct = 2
	}

	public enum Connectivities
	{
		Connected4 = 0,
		Connected8 = 1
	}

	public enum ContextModes
	{
		Automatic = 0,
		Manual = 1
	}

	public enum DisplayModes
	{
		Natural = 0,
		Scrolling = 1,
		ScaleToFit = 2,
		StretchToFit = 3,
		Zoomed = 4
	}

	public enum EdgeOperations
	{
		Roberts = 0,
		GradientMagnitude = 1
	}

	public enum EdgeTreatments
	{
		Closed = 0,
		Open = 1
	}

	public enum FillStyles
	{
		Solid = 0,
		Transparent = 1,
		HorizontalLine = 2,
		VerticalLine = 3,
		UpwardDiagonal = 4,
		DownwardDiagonal = 5,
		Cross = 6,
		DiagonalCross = 7
	}

	public enum FindTypes
	{
		Lowest = 0,
		Highest = 1
	}

	public enum FirOperations
	{
		FirAdd = 0,
		FirSubtract = 1,
		FirDirect = 2
	}

	public enum ForegroundBackgroundTypes
	{
		Foreground = 0,
		Background = 1
	}

	/// <summary>
	/// Kinds combine as flags; All is 1 | 2 | 4, that is 7.
	/// </summary>
	[Flags]
	public enum GrabberType
	{
		None = 0,
		Source = 1,
		Improver = 2,
		HardwareController = 4,
		All = Source | Improver | HardwareController
	}

	public enum HilbertHalfPlanes
	{
		Left = 0,
		Right = 1
	}

	public enum HitOrMissTypes
	{
		Miss = 0,
		Hit = 1
	}
	#endregion
}
