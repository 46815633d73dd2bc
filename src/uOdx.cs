/*
 * Copies an ODX source object into a TOdxData target, one section at a time. A uOdx holds one
 * source, which UpdateSource can replace, and a public target that LoadOdxSourceData creates when
 * needed. The diag layer container, flash, vehicle info spec and comparam spec sections are each
 * copied when present, through static loader methods that fill lists on the target. SyncData
 * forwards to the target only once it exists.
 */
using System.Windows.Forms;

using NormeRen;
using odxLib;


namespace NormeRen
{
	public class uOdx
	{
		/// <summary>
		/// LoadOdxSourceData reads this field without a null check, so it must hold a source before
		/// any load.
		/// </summary>
		private odxLib.ODX fOdxSourceDataObject;
		/// <summary>
		/// Stays null until LoadOdxSourceData runs, unless a caller assigns it directly.
		/// </summary>
		public TOdxData FOdxJsonDataObject;

		public uOdx(odxLib.ODX ASrc)
		{
			fOdxSourceDataObject = ASrc;
		}

		/// <summary>
		/// Only the source changes, and the existing target is kept. Call LoadOdxSourceData(true)
		/// afterwards to copy the new source into a fresh target.
		/// </summary>
		public void UpdateSource(odxLib.ODX ASrc)
		{
			fOdxSourceDataObject = ASrc;
		}

		public void SyncData()
		{
			// The null check makes a call before any load do nothing.
			if (FOdxJsonDataObject != null)
				FOdxJsonDataObject.SyncData();
		}

		public void LoadOdxSourceData(bool ACreateNew)
		{
			// With ACreateNew false, an existing target is reused and its scalar fields are
			// overwritten. What happens to its lists depends on the loaders.
			if (ACreateNew || FOdxJsonDataObject == null)
				FOdxJsonDataObject = new TOdxData();

			FOdxJsonDataObject.FModelVersion = fOdxSourceDataObject.MODEL_VERSION;
			FOdxJsonDataObject.FChoiceSelectedElement = fOdxSourceDataObject.ChoiceSelectedElement;

			var LDiagLayerContainer = fOdxSourceDataObject.DIAG_LAYER_CONTAINER;
			if (LDiagLayerContainer != null)
			{
				FOdxJsonDataObject.FDiagLayerContainer.FID = LDiagLayerContainer.ID;
				FOdxJsonDataObject.FDiagLayerContainer.FShortName = LDiagLayerContainer.SHORT_NAME;
				// LONG_NAME is optional in the source. When it is missing, the target gets an
				// empty string rather than null, and every section below follows the same rule.
				FOdxJsonDataObject.FDiagLayerContainer.FLongName = (LDiagLayerContainer.LONG_NAME != null) ? LDiagLayerContainer.LONG_NAME.PrimitiveValue : "";

				// In the container block, each sub-collection is loaded only when the source has
				// it.
				if (LDiagLayerContainer.ADMIN_DATA != null)
					uLoadDiagLayerContainer.LoadAdminData(FOdxJsonDataObject.FDiagLayerContainer.FAdminDatas, LDiagLayerContainer.ADMIN_DATA);

				if (LDiagLayerContainer.COMPANY_DATAS != null)
					uLoadDiagLayerContainer.LoadCompanyData(FOdxJsonDataObject.FDiagLayerContainer.FCompanyDatas, LDiagLayerContainer.COMPANY_DATAS);

				if (LDiagLayerContainer.ECU_SHARED_DATAS != null)
					uLoadDiagLayerContainer.LoadECUSharedDatas(FOdxJsonDataObject.FDiagLayerContainer.FECUSharedDatas, LDiagLayerContainer.ECU_SHARED_DATAS);

				if (LDiagLayerContainer.PROTOCOLS != null)
					uLoadDiagLayerContainer.LoadProtocol(FOdxJsonDataObject.FDiagLayerContainer.FProtocols, LDiagLayerContainer.PROTOCOLS);

				if (LDiagLayerContainer.FUNCTIONAL_GROUPS != null)
					uLoadDiagLayerContainer.LoadFunctionalGroups(FOdxJsonDataObject.FDiagLayerContainer.FFunctionalGroups, LDiagLayerContainer.FUNCTIONAL_GROUPS);

				if (LDiagLayerContainer.BASE_VARIANTS != null)
					uLoadDiagLayerContainer.LoadBaseVariants(FOdxJsonDataObject.FDiagLayerContainer.FBaseVariants, LDiagLayerContainer.BASE_VARIANTS);

				if (LDiagLayerContainer.ECU_VARIANTS != null)
					uLoadDiagLayerContainer.LoadECUVariants(FOdxJsonDataObject.FDiagLayerContainer.FECUVariants, LDiagLayerContainer.ECU_VARIANTS);
			};

			var LFlash = fOdxSourceDataObject.FLASH;
			if (LFlash != null)
			{
				FOdxJsonDataObject.FFlash.FID = LFlash.ID;
				FOdxJsonDataObject.FFlash.FShortName = LFlash.SHORT_NAME;
				FOdxJsonDataObject.FFlash.FLongName = (LFlash.LONG_NAME != null) ? LFlash.LONG_NAME.PrimitiveValue : "";

				// Unlike the container block, these calls pass the source collections without a
				// null check, so the loaders receive whatever the source holds.
				uLoadDiagLayerContainer.LoadAdminData(FOdxJsonDataObject.FFlash.FAdminDatas, LFlash.ADMIN_DATA);

				uLoadDiagLayerContainer.LoadCompanyData(FOdxJsonDataObject.FFlash.FCompanyDatas, LFlash.COMPANY_DATAS);

				uLoadFlash.LoadECUMems(FOdxJsonDataObject.FFlash.FECU_Mems, LFlash.ECU_MEMS);

				uLoadFlash.LoadECUMemConnectors(FOdxJsonDataObject.FFlash.FECUMemConnectors, LFlash.ECU_MEM_CONNECTORS);
			};

			var LVehicleInfoSpec = fOdxSourceDataObject.VEHICLE_INFO_SPEC;
			if (LVehicleInfoSpec != null)
			{
				FOdxJsonDataObject.FVehicleInfoSpec.FID = LVehicleInfoSpec.ID;
				FOdxJsonDataObject.FVehicleInfoSpec.FShortName = LVehicleInfoSpec.SHORT_NAME;
				FOdxJsonDataObject.FVehicleInfoSpec.FLongName = (LVehicleInfoSpec.LONG_NAME != null) ? LVehicleInfoSpec.LONG_NAME.PrimitiveValue : "";

				uLoadDiagLayerContainer.LoadAdminData(FOdxJsonDataObject.FVehicleInfoSpec.FAdminDatas, LVehicleInfoSpec.ADMIN_DATA);

				uLoadDiagLayerContainer.LoadCompanyData(FOdxJsonDataObject.FVehicleInfoSpec.FCompanyDatas, LVehicleInfoSpec.COMPANY_DATAS);

				uLoadVehicleInfoSpec.LoadInfoComponents(FOdxJsonDataObject.FVehicleInfoSpec.FInfoComponents, LVehicleInfoSpec.INFO_COMPONENTS);

				uLoadVehicleInfoSpec.LoadVehicleInformations(FOdxJsonDataObject.FVehicleInfoSpec.FVehicleInformations, LVehicleInfoSpec.VEHICLE_INFORMATIONS);
			};

			var LComparamSpec = fOdxSourceDataObject.COMPARAM_SPEC;
			if (LComparamSpec != null)
			{
				// The comparam spec is built as a separate object and handed to the target only
				// after all its parts are filled.
				var xComparamSpec = new TComparamSpec();
				xComparamSpec.FID = LComparamSpec.ID;
				xComparamSpec.FShortName = LComparamSpec.SHORT_NAME;
				xComparamSpec.FLongName = (LComparamSpec.LONG_NAME != null) ? LComparamSpec.LONG_NAME.PrimitiveValue : "";
				uLoadDiagLayerContainer.LoadAdminData(xComparamSpec.FAdminDatas, LComparamSpec.ADMIN_DATA);
				uLoadDiagLayerContainer.LoadCompanyData(xComparamSpec.FCompanyDatas, LComparamSpec.COMPANY_DATAS);
				// The COMPARAMS list is filled into FComParams through
				// uLoadComparamSpec.LoadInfoComponents.
				uLoadComparamSpec.LoadInfoComponents(xComparamSpec.FComParams, LComparamSpec.COMPARAMS);
				uLoadDiagLayerContainer.LoadDataObjectProps(xComparamSpec.FDataObjectProps, LComparamSpec.DATA_OBJECT_PROPS);
				uLoadDiagLayerContainer.LoadUnitSpec(xComparamSpec.FUnitSpecs, LComparamSpec.UNIT_SPEC);

				// AddComparamSpec attaches the finished spec; the target has no single field for
				// it as the other sections do.
				FOdxJsonDataObject.AddComparamSpec(xComparamSpec);
			};

			var LMultipleEcuJobSpec = fOdxSourceDataObject.MULTIPLE_ECU_JOB_SPEC;
		}
	}
}
