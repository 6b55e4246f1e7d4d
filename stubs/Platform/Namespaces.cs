// Namespaces that src/ imports and the stand-in fills only in part (or not at all yet).
namespace NinjaTrader.Cbi { }
namespace NinjaTrader.Data { }
namespace NinjaTrader.Gui.Tools { }
