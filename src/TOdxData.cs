/*
 * Holds a tree of public-field containers rooted at TOdxData, and every constructor here creates
 * each of its object-typed fields, leaving only the string fields null. TOdxData.SyncData passes
 * through to the layer container, which syncs protocols, then functional groups against protocols,
 * then base variants against groups, then ECU variants against base variants. Comparam specs are
 * kept in a list with at most one entry per FID. The whole tree can be serialized to JSON with
 * Newtonsoft.Json.
 */
using System.Collections.Generic;

namespace NormeRen
{
	public class TDiagLayerContainer
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		public TAdminDatas FAdminDatas;
		public TCompanyDatas FCompanyDatas;
		public TProtocols FProtocols;
		public TFunctionalGroups FFunctionalGroups;
		public TBaseVariants FBaseVariants;
		public TECUVariants FECUVariants;
		public TECUSharedDatas FECUSharedDatas;

		
		/// <summary>
		/// The steps must stay in this order, because each one takes the collection synced just
		/// before it as input.
		/// </summary>
		public void SyncData()
		{
			FProtocols.SyncData();
			FFunctionalGroups.SyncData(FProtocols);
			FBaseVariants.SyncData(FFunctionalGroups);
			FECUVariants.SyncData(FBaseVariants);
		}

		
		public TDiagLayerContainer()
		{
			FAdminDatas = new TAdminDatas() { };
			FCompanyDatas = new TCompanyDatas() { };
			FProtocols = new TProtocols() { };
			FFunctionalGroups = new TFunctionalGroups() { };
			FBaseVariants = new TBaseVariants() { };
			FECUVariants = new TECUVariants() { };
			FECUSharedDatas = new TECUSharedDatas() { };
		}

	}

	public class TComparamSpec
	{
		/// <summary>
		/// Only this FID starts out as an empty string rather than null, so every spec that never
		/// gets its own FID matches the same entry in AddComparamSpec.
		/// </summary>
		public string FID = "";
		public string FShortName;
		public string FLongName;
		public string FDesc;
		public TAdminDatas FAdminDatas;
		public TCompanyDatas FCompanyDatas;
		public TComParams FComParams;
		public TDataObjectProps FDataObjectProps;
		public TUnitSpecs FUnitSpecs;

		
		public TComparamSpec()
		{
			FAdminDatas = new TAdminDatas() { };
			FCompanyDatas = new TCompanyDatas() { };
			FComParams = new TComParams() { };
			FDataObjectProps = new TDataObjectProps() { };
			FUnitSpecs = new TUnitSpecs() { };
		}
	}

	public class TMultipleECUJobSpec
	{
		public TMultipleECUJobSpec()
		{
		}
	}

	public class TVehileInfoSpec
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		public string FDesc;
		public TAdminDatas FAdminDatas;
		public TCompanyDatas FCompanyDatas;
		public TInfoComponents FInfoComponents;
		public TVehicleInformations FVehicleInformations;

		
		public TVehileInfoSpec()
		{
			FAdminDatas = new TAdminDatas() { };
			FCompanyDatas = new TCompanyDatas() { };
			FInfoComponents = new TInfoComponents() { };
			FVehicleInformations = new TVehicleInformations() { };
		}
	}

	public class TFlash
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		public string FModelVersion;
		public string FChoiceSelectedElement;
		public TAdminDatas FAdminDatas;
		public TCompanyDatas FCompanyDatas;
		public TECU_Mems FECU_Mems;
		public TECUMemConnectors FECUMemConnectors;

		
		public TFlash()
		{
			FAdminDatas = new TAdminDatas() { };
			FCompanyDatas = new TCompanyDatas() { };
			FECU_Mems = new TECU_Mems() { };
			FECUMemConnectors = new TECUMemConnectors() { };
		}
	}

	public class TOdxData
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		public string FModelVersion;
		public string FChoiceSelectedElement;
		public TDiagLayerContainer FDiagLayerContainer;
		public List<TComparamSpec> FComparamSpecs;
		public TMultipleECUJobSpec FMultiECUJobSpec;
		public TVehileInfoSpec FVehicleInfoSpec;
		public TFlash FFlash;

		
		/// <summary>
		/// Only the layer container is synced here, so comparam specs, vehicle info and flash data
		/// are left unchanged.
		/// </summary>
		public void SyncData()
		{
			FDiagLayerContainer.SyncData();
		}

		/// <summary>
		/// The first spec with an equal FID (ordinal string comparison) is replaced in place and
		/// keeps its position, and otherwise the new spec is appended. For example, adding a spec
		/// with B's FID to [A, B] gives [A, B'] with a count of 2. A null argument throws once the
		/// list has items, but on an empty list it is added.
		/// </summary>
		public void AddComparamSpec(TComparamSpec AComparamSpec)
		{
			for (int i = 0; i < FComparamSpecs.Count; i++)
			{
				if (FComparamSpecs[i].FID == AComparamSpec.FID)
				{
					FComparamSpecs[i] = AComparamSpec;
					return;
				}
			}

			FComparamSpecs.Add(AComparamSpec);
		}

		
		/// <summary>
		/// Newtonsoft.Json serializes public fields by default, so every F-prefixed field in the
		/// tree, including nested collections, appears in the output.
		/// </summary>
		public string ToJason()
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this);
		}
		/// <summary>
		/// The list and the child objects are created here so that AddComparamSpec and the nested
		/// fields can be used on a new instance without null checks.
		/// </summary>
		public TOdxData()
		{
			FDiagLayerContainer = new TDiagLayerContainer() { };
			FComparamSpecs = new List<TComparamSpec>() { };
			FMultiECUJobSpec = new TMultipleECUJobSpec() { };
			FVehicleInfoSpec = new TVehileInfoSpec() { };
			FFlash = new TFlash() { };
		}
	}
}
