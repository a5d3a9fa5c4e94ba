namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.Validation;

	/// <summary>
	/// Keeps items (tool strip items, controls, navigation bar items: anything with Enabled and
	/// Visible) in step with a command's <see cref="BasicCommand.Enabled"/> and <see cref="BasicCommand.Visible"/>.
	/// </summary>
	public class CommandObserver : IDisposable
	{
		private readonly BasicCommand _command;
		private readonly List<object> _items = new List<object>();
		private bool _visible;

		/// <summary>Observes <paramref name="command"/>.</summary>
		public CommandObserver(BasicCommand command)
		{
			Guard.NotNull(command, "command");
			_command = command;
			_visible = command.Visible;
			_command.StateChanged += Command_StateChanged;
		}

		/// <summary>Gets the observed command.</summary>
		public BasicCommand Command
		{
			get { return _command; }
		}

		/// <summary>Adds an item and gives it the command's state.</summary>
		public void Add(object item)
		{
			if (item != null && !_items.Contains(item))
			{
				_items.Add(item);
				Update(item, !_visible);
			}
		}

		/// <summary>Stops updating an item.</summary>
		public void Remove(object item)
		{
			_items.Remove(item);
		}

		/// <summary>Stops observing the command.</summary>
		public void Dispose()
		{
			_command.StateChanged -= Command_StateChanged;
			_items.Clear();
		}

		private void Command_StateChanged(object sender, EventArgs e)
		{
			// Visibility is pushed only when it changes, so items the host hid stay hidden.
			bool visibleChanged = _visible != _command.Visible;
			_visible = _command.Visible;
			foreach (object item in _items.ToArray())
			{
				Update(item, visibleChanged);
			}
		}

		private void Update(object item, bool applyVisible)
		{
			ToolStripItem toolStripItem = item as ToolStripItem;
			Control control = item as Control;
			if (toolStripItem != null)
			{
				toolStripItem.Enabled = _command.Enabled;
				if (applyVisible)
				{
					toolStripItem.Visible = _command.Visible;
				}
			}
			else if (control != null)
			{
				control.Enabled = _command.Enabled;
				if (applyVisible)
				{
					control.Visible = _command.Visible;
				}
			}
			else
			{
				SetProperty(item, "Enabled", _command.Enabled);
				if (applyVisible)
				{
					SetProperty(item, "Visible", _command.Visible);
				}
			}
		}

		private static void SetProperty(object item, string name, bool value)
		{
			PropertyInfo property = item.GetType().GetProperty(name, typeof(bool));
			if (property != null && property.CanWrite)
			{
				property.SetValue(item, value, null);
			}
		}
	}
}
