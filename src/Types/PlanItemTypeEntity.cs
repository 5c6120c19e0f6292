/*
 * Wraps the two-member PlanItemType, where Plan_Item_Custom is 0 and Plan_Item_Sdk is 1. It offers
 * a Parse that throws and a TryParse that turns ArgumentException into a false result.
 */
using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Plan Item Type .
	/// </summary>
    public enum PlanItemType: byte
	{
		Plan_Item_Custom	= 0x00,
        Plan_Item_Sdk,
	}

	/// <summary>
	/// Description PlanItemTypeEntity .
	/// </summary>
	public class PlanItemTypeEntity : DumpObject
	{
		#region Constructors
		public PlanItemTypeEntity(PlanItemType value)
		{
			Value = value;
		}
		#endregion
		#region Public Properties
		/// <value>
		/// Description <see cref="PlanItemType"/> value, PlanItemTypeEntity is wrapper for this enum.
		/// </value>
		public PlanItemType Value {
			get { return (PlanItemType)Enum.Parse(typeof(PlanItemType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
		#endregion

		#region Static Public Methods
		public static PlanItemTypeEntity Parse(string Value)
		{
			return new PlanItemTypeEntity((PlanItemType)ParseEnum(typeof(PlanItemType), typeof(PlanItemTypeEntity), Value, false));
		}

		/// <summary>
		/// Returns true with the new entity. If ParseEnum or the setter throws ArgumentException,
		/// or a subclass such as ArgumentNullException, it returns false with planItem null; any
		/// other exception passes through.
		/// </summary>
		public static bool TryParse(string Value, out PlanItemTypeEntity planItem)
		{
			PlanItemTypeEntity planItemTypeEntity = null;
			try 
			{ planItemTypeEntity = new PlanItemTypeEntity((PlanItemType)ParseEnum(typeof(PlanItemType), typeof(PlanItemTypeEntity), Value, false));}
			catch (System.ArgumentException) {} // enumerator not found
			// planItem is assigned on both paths, as an out parameter must be, and the result is
			// read from the same local.
			planItem = planItemTypeEntity;
			return (planItemTypeEntity != null);
		}
		#endregion
	}
}
