using System;

namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// Delegate for CancelEventHandler.
	/// </summary>
	public delegate void FrameControlsCancelEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

	/// <summary>
	/// Delegate for EventHandler.
	/// </summary>
	public delegate void FrameControlsEventHandler(object sender, System.EventArgs e);

	/// <summary>
	/// Takes no arguments; handlers receive no sender or event data.
	/// </summary>
	public delegate void FrameControlsUpdateEventHandler();

	/// <summary>
	/// Delegate for CancelEventHandler.
	/// </summary>
	public delegate void ControlDeactivatingEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

	/// <summary>
	/// Delegate for WizardCommandButtons.CancelClick
	/// </summary>
	public delegate void WizardCommandButtonsCancelEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

	/// <summary>
	/// Delegate for WizardCommandButtons.FinishClick
	/// </summary>
	public delegate void WizardCommandButtonsEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Delegate for ElementActivatedFailed and ElementDeactivationFailed events.
	/// </summary>
	public delegate void ElementActivationFailedEventHandler(int elementIndex);
	/// <summary>
	/// elementIndex identifies the element whose deactivation failed.
	/// </summary>
	public delegate void ElementDeactivationFailedEventHandler(int elementIndex);

	/// <summary>
	/// Delegate for ElementActivated events.
	/// </summary>
	public delegate void ElementActivatedEventHandler(int nElementIndex);

	/// <summary>
	/// Delegate for navigation bar specific events.
	/// </summary>
	public delegate void NavigationBarEventHandler(object sender, System.EventArgs e);

	/// <summary>
	/// nNewLinkIndex is an index into NavigationLinks, or -1 when the click selected no step.
	/// </summary>
	public delegate void WizardNavigationBarEventHandler(int nNewLinkIndex);

	/// <summary>
	/// sender is the NavigationLink whose availability changed; other sender types are ignored.
	/// </summary>
	public delegate void NavigationLinkStatusEventHandler(object sender);

	/// <summary>
	/// Same shape as the status handler so one method can serve both notifications.
	/// </summary>
	public delegate void NavigationLinkTextChangedEventHandler(object sender);

	/// <summary>
	/// element is the wizard element whose state changed, so the wizard recomputes which elements can be accessed.
	/// </summary>
	public delegate void ElementStatusChange(object element);
}
