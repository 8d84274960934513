namespace Sage.Windows.Forms.Controls.WizardComponent
{
	/// <summary>
	/// The direction the wizard moves in when it deactivates an element.
	/// </summary>
	public enum ElementDeactivationDirection
	{
		Next,
		Previous,
		Finish
	}

	/// <summary>
	/// Every wizard element (page) implements this interface. A display element is normally a
	/// UserControl, which the wizard hosts in its content area.
	/// </summary>
	public interface IElement
	{
		/// <summary>
		/// Description shown in the description area while the element is active.
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// False for an element that does its work without showing a page.
		/// </summary>
		bool IsDisplayElement { get; }

		bool WasActivatedOnce { get; set; }

		bool IsDirty { get; }

		/// <summary>
		/// Called once, after the element was created and added to the wizard.
		/// </summary>
		void OneTimeInitialization();

		/// <summary>
		/// Called before the first activation; returns whether the activation may go on.
		/// </summary>
		bool OneTimePreActivate();

		/// <summary>
		/// Returns whether the element was activated.
		/// </summary>
		bool Activate();

		/// <summary>
		/// Returns whether the wizard may leave the element in the given direction.
		/// </summary>
		bool Deactivate(ElementDeactivationDirection eDirection);

		/// <summary>
		/// Called when the wizard closes; returns whether the element lets it close.
		/// </summary>
		bool FinalDeactivate();
	}

	/// <summary>
	/// An element that supplies its own title for the description area.
	/// </summary>
	public interface IElementTitle
	{
		string Title { get; }
	}

	/// <summary>
	/// An element that decides whether it exists in the wizard and whether it can be accessed.
	/// </summary>
	public interface IElementValidator
	{
		bool ElementAllowedToExist();
		bool ElementCanBeAccessed();
	}

	/// <summary>
	/// An element that tells the wizard when its state changes.
	/// </summary>
	public interface IElementEvents
	{
		event ElementStatusChange ElementStateChanged;
	}
}
