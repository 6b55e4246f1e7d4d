/*
 * Provides an abstract drawing-tool base that holds a list of price levels, copies them onto
 * another script instance and pushes its render target into each level's stroke. CopyTo finds the
 * target's list by reflection and refills it with clones. SetAllPriceLevelsRenderTarget copies
 * whatever RenderTarget holds at the moment it is called.
 */
#region Using declarations
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core;
using NinjaTrader.Gui;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class PriceLevelContainer : DrawingTool
	{
		[SkipOnCopyTo(true)]
		[PropertyEditor("NinjaTrader.Gui.Tools.CollectionEditor")]
		[Display(ResourceType = typeof(Custom.Resource), Name = "NinjaScriptDrawingToolsPriceLevels", Prompt = "NinjaScriptDrawingToolsPriceLevelsPrompt", GroupName = "NinjaScriptLines", Order = 99)]
		public List<PriceLevel> PriceLevels { get; set; }

		public override void CopyTo(NinjaScript ninjaScript)
		{
			base.CopyTo(ninjaScript);

			// The list is found by name through reflection, so any script exposing a PriceLevels
			// list is filled whatever its declared type. A target without one gets only the base
			// copy.
			PropertyInfo propertyInfo = ninjaScript.GetType().GetProperty("PriceLevels");
			if (propertyInfo == null) return;

			IList ilist = propertyInfo.GetValue(ninjaScript) as IList;
			if (ilist == null) return;
			ilist.Clear();

			foreach (PriceLevel priceLevel in PriceLevels)
			{
				try
				{
					// Each level is cloned into the PriceLevel type that the assembly registry
					// currently resolves.
					object objDstPriceLevel = priceLevel.AssemblyClone(Globals.AssemblyRegistry.GetType(typeof(PriceLevel).FullName));
					if (objDstPriceLevel == null) continue;
					ilist.Add(objDstPriceLevel);
				}
				catch (ArgumentException)
				{
					//type prop value wrong, attempt to create and copy manually
					object objPriceLevelNew = priceLevel.Clone();
					if (objPriceLevelNew == null) continue;

					// The fallback clone gets a new Stroke with the original values copied into
					// it, so the copy ends up with its own Stroke object.
					IStrokeProvider dstPriceLevel = objPriceLevelNew as IStrokeProvider;
					if (dstPriceLevel != null)
					{
						Stroke strokeOrig = dstPriceLevel.Stroke;
						dstPriceLevel.Stroke = new Stroke();
						strokeOrig.CopyTo(dstPriceLevel.Stroke);
					}
					ilist.Add(objPriceLevelNew);
				}
				catch { }
			}
		}

		protected PriceLevelContainer()
		{
			PriceLevels = new List<PriceLevel>();
		}

		/// <summary>
		/// Updates the render target on all price levels with a stroke.
		/// </summary>
		public void SetAllPriceLevelsRenderTarget()
		{
			if (PriceLevels == null)
				return;

			// Levels whose Stroke is null are skipped.
			foreach (PriceLevel pl in PriceLevels.Where(priceLevel => priceLevel.Stroke != null))
				pl.Stroke.RenderTarget	= RenderTarget;
		}
	}
}
