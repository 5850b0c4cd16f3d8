namespace JallaRia
{
	// The engine's enums as the control shows them; their values cross to the native side as they are.
	// Value 2 lies between the two ranges that the SelectMode setter accepts.
	public enum DramevanSelectMode { SelectButtonDown, SelectEraser, TextHilight = 3, SelectCustom }
	// 0 is the engine's free zoom, which setting ZoomRatio returns to.
	public enum DramevanViewMode { ViewFitOneWay = 1, ViewFitTwoWay }
	public enum DramevanPageLayout { LayoutContinuous, LayoutTwoUp }
	public enum DramevanActionType { }
	public enum DramevanMouseBtnType { }
	public enum DramevanDirectionType { }
	public enum DramevanObjectType { }
	public enum DramevanBorderStyle { ABDS_SOLID }
	public enum DramevanLineCapType { ALCT_NONE }
}
