using System;
using AxSpiceXLib;

namespace SpiceDelegation
{
	/// <summary>
	///  Класс, содержащий методы для работы с событиями Spice
	/// </summary>
	public sealed class EventDelegation
	{
		/// <summary>
		/// Every Set and Remove method dereferences this field, so Spice must be assigned before
		/// any of them is called; a value that is not an AxOSpiceX throws InvalidCastException on
		/// assignment.
		/// </summary>
		AxOSpiceX spice;
		public object Spice { set { spice = (AxOSpiceX)value; } }

		private Action<object, int> onDisconnectedHandler;

		/// <summary>
		/// Подключиться к событию OnDisconnected (вызывается при разрывах)
		/// </summary>
		public void SetOnDisconnectedHandler(Action<object, int> handler)
		{
			this.onDisconnectedHandler = handler;
			// An earlier subscription is dropped first, so however often Set is called there is
			// exactly one, calling the latest handler.
			this.spice.OnDisconnected -= new _IOSpiceXEvents_OnDisconnectedEventHandler(spice_OnDisconnected);
			this.spice.OnDisconnected += new _IOSpiceXEvents_OnDisconnectedEventHandler(spice_OnDisconnected);
		}

		/// <summary>
		/// Производит удаление обработчика
		/// </summary>
		public void RemoveOnDisconnectedHandler()
		{
			this.onDisconnectedHandler = null;
			// A new delegate still removes the earlier subscription, since delegate equality
			// compares target and method; one Remove drops one subscription.
			this.spice.OnDisconnected -= new _IOSpiceXEvents_OnDisconnectedEventHandler(spice_OnDisconnected);
		}

		/// <summary>
		/// Аргументов нет. При разрывах возвращает код ошибки
		/// </summary>
		private void spice_OnDisconnected(object sender, _IOSpiceXEvents_OnDisconnectedEvent e)
		{
			onDisconnectedHandler(sender, e.errCode);
		}

		private Action<object, int> onMenuItemSelected;

		/// <summary>
		/// Подключиться к событию OnMenuItemSelected (вызывается при выборе пунктов результирующего меню)
		/// </summary>
		public void SetOnMenuItemSelectedHandler(Action<object, int> handler)
		{
			this.onMenuItemSelected = handler;
			this.spice.OnMenuItemSelected -= new _IOSpiceXEvents_OnMenuItemSelectedEventHandler(spice_OnMenuItemSelected);
			this.spice.OnMenuItemSelected += new _IOSpiceXEvents_OnMenuItemSelectedEventHandler(spice_OnMenuItemSelected);
		}

		/// <summary>
		/// Производит удаление обработчика
		/// </summary>
		public void RemoveOnMenuItemSelectedHandler()
		{
			this.onMenuItemSelected = null;
			this.spice.OnMenuItemSelected -= new _IOSpiceXEvents_OnMenuItemSelectedEventHandler(spice_OnMenuItemSelected);
		}

		/// <summary>
		/// Аргумент: [int] - The item ID.
		/// </summary>
		void spice_OnMenuItemSelected(object sender, _IOSpiceXEvents_OnMenuItemSelectedEvent e)
		{
			// The cast yields a negative ID for values above int.MaxValue in an unchecked context.
			onMenuItemSelected(sender, (int)e.ulItemID);
		}
	}
}
