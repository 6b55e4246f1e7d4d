// Namespaces that src/ imports and the stand-in fills only in part (or not at all yet).
namespace NinjaTrader.Gui.SuperDom { }
namespace NinjaTrader.NinjaScript.SuperDomColumns { }
namespace NinjaTrader.NinjaScript.AddOns { }
