// Stand-in for the platform's script base (NinjaTrader.NinjaScript): the state machine every script
// runs through and the members that src/ calls on it. The platform itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Transition, Realtime, Terminated }

	public abstract class NinjaScript : ICloneable
	{
		public State State { get; private set; } = State.SetDefaults;
		public string Name { get; set; }
		public string Description { get; set; }

		protected virtual void OnStateChange() { }

		/// <summary>The host's state call: moves the script to a state and lets it react.</summary>
		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		public virtual object Clone() { return MemberwiseClone(); }

		/// <summary>A new instance of the given type with this script's settable public properties copied over (a Stroke by copy).</summary>
		public object AssemblyClone(Type type)
		{
			if (type == null || !GetType().IsAssignableFrom(type) && !type.IsAssignableFrom(GetType()))
				throw new ArgumentException("type " + type + " can't take a copy of " + GetType().FullName);
			object clone = Activator.CreateInstance(type);
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				PropertyInfo target = type.GetProperty(property.Name);
				if (target == null || !target.CanWrite || !property.CanRead || property.GetIndexParameters().Length > 0)
					continue;
				object value = property.GetValue(this);
				Gui.Stroke stroke = value as Gui.Stroke;
				if (stroke != null)
				{
					Gui.Stroke copy = new Gui.Stroke();
					stroke.CopyTo(copy);
					value = copy;
				}
				target.SetValue(clone, value);
			}
			return clone;
		}
	}
}

namespace NinjaTrader.NinjaScript
{
	/// <summary>Base of the performance metrics the platform computes over trades; src/ adds none of its members.</summary>
	public abstract class PerformanceMetricBase : NinjaScript
	{
	}
}
