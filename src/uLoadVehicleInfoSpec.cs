using System;

using OdxElements = odxLib;
using Enumerations = odxLib.Enumerations;
using C = NormeRen.GlobalDefinition;
using U = System.Linq.Enumerable;
using t = odxLib.text_;
using TNId = System.Nullable<int>;   // Tree node Id

namespace NormeRen
{
    public class uLoadVehicleInfoSpec
    {
        public static void LoadInfoComponents(TInfoComponents ADstInfoComponents, OdxElements.INFO_COMPONENTS ASrcInfoComponents)
        {
            if (ASrcInfoComponents != null)
                for (int i = 0; i < ASrcInfoComponents.INFO_COMPONENT.Count; i++)
                {
                    OdxElements.IINFO_COMPONENT vInfoComponent = ASrcInfoComponents.INFO_COMPONENT[i];
                    // Info components are deduplicated by ID across repeated loads into the same
                    // target list; the first component loaded with a given ID is kept and later
                    // ones are ignored, even if their names differ.
                    if (!ADstInfoComponents.FInfoComponentList.Exists(vInfo => (string)vInfo.FID == (string)vInfoComponent.ID))
                    {
                        TInfoComponent vInfoCompo = new TInfoComponent();
                        // The runtime class name of the element is stored as its xsi type, so a
                        // derived info component keeps its concrete type name here.
                        vInfoCompo.FXSIType = vInfoComponent.GetType().Name;
                        vInfoCompo.FShortName = vInfoComponent.SHORT_NAME;
                        if (vInfoComponent.LONG_NAME != null)
                            vInfoCompo.FLongName = vInfoComponent.LONG_NAME.PrimitiveValue;
                        else
                            vInfoCompo.FLongName = "";

                        vInfoCompo.FID = vInfoComponent.ID;
                        ADstInfoComponents.FInfoComponentList.Add( vInfoCompo );
                    }
                }
        }

        /// <summary>
        /// Returns true when an entry with the same short name and long name already exists. Both
        /// comparisons are exact and case-sensitive, and an empty list gives false.
        /// </summary>
        public static bool checkExisting(TVehicleInformations ADstVehicleInformations, string AShortName, string ALongName)
        {
            for (int i = 0; i < ADstVehicleInformations.FVehicleInformationList.Count; i++)
            {
                if ((string)ADstVehicleInformations.FVehicleInformationList[i].FShortName == AShortName)
                    if ((string)ADstVehicleInformations.FVehicleInformationList[i].FLongName == ALongName) return true;
            }
            return false;
        }
        
        /// <summary>
        /// Builds one TVehicleInformation per source entry, with its component refs, connectors and
        /// pins, logical links and physical links, then appends it only when checkExisting finds no
        /// match. A null source leaves the target unchanged.
        /// </summary>
        public static void LoadVehicleInformations(TVehicleInformations ADstVehicleInformations, OdxElements.VEHICLE_INFORMATIONS ASrcVehicleInformations)
        {
            if (ASrcVehicleInformations != null)
                for (int i = 0; i < ASrcVehicleInformations.VEHICLE_INFORMATION.Count; i++)
                {
                    OdxElements.VEHICLE_INFORMATION vVehicleInformation = ASrcVehicleInformations.VEHICLE_INFORMATION[i];

                    TVehicleInformation vVI = new TVehicleInformation();
                    vVI.FShortName = vVehicleInformation.SHORT_NAME;
                    // Kept in a local because the duplicate check at the end compares against this
                    // same normalized long name; a null LONG_NAME must become "" here or it would
                    // never match a stored entry.
                    string vLongName = "";
                    if (vVehicleInformation.LONG_NAME != null)
                        vLongName = vVehicleInformation.LONG_NAME.PrimitiveValue;
                    vVI.FLongName = vLongName;

                    if (vVehicleInformation.INFO_COMPONENT_REFS != null)
                        for (int j = 0; j < vVehicleInformation.INFO_COMPONENT_REFS.INFO_COMPONENT_REF.Count; j++)
                            vVI.FInformationComponentRefs.Add(vVehicleInformation.INFO_COMPONENT_REFS.INFO_COMPONENT_REF[j].ID_REF);

                    // VEHICLE_CONNECTORS is read without a null check, unlike INFO_COMPONENT_REFS
                    // and LOGICAL_LINKS, so each vehicle information is expected to carry this
                    // element.
                    for (int j = 0; j < vVehicleInformation.VEHICLE_CONNECTORS.VEHICLE_CONNECTOR.Count; j++)
                    {
                        OdxElements.VEHICLE_CONNECTOR vVehicleConnector = vVehicleInformation.VEHICLE_CONNECTORS.VEHICLE_CONNECTOR[j];
                        TVehicleConnector vVC = new TVehicleConnector();
                        vVC.FShortName = vVehicleConnector.SHORT_NAME;
                        if (vVehicleConnector.LONG_NAME != null)
                            vVC.FLongName = vVehicleConnector.LONG_NAME.PrimitiveValue;
                        else
                            vVC.FLongName = "";

                        for (int m = 0; m < vVehicleConnector.VEHICLE_CONNECTOR_PINS.VEHICLE_CONNECTOR_PIN.Count; m++)
                        {
                            OdxElements.VEHICLE_CONNECTOR_PIN vConnectorPin = vVehicleConnector.VEHICLE_CONNECTOR_PINS.VEHICLE_CONNECTOR_PIN[m];
                            TVechileConnectorPin vCP = new TVechileConnectorPin();
                            vCP.FShortName = vConnectorPin.SHORT_NAME;
                            if (vConnectorPin.LONG_NAME != null)
                                vCP.FLongName = vConnectorPin.LONG_NAME.PrimitiveValue;
                            else
                                vCP.FLongName = "";

                            vCP.FPINNumber = vConnectorPin.PIN_NUMBER;
                            vCP.FID = vConnectorPin.ID;

                            vVC.FVehicleConnectorPins.Add(vCP);
                        }

                        vVI.FVehicleConnectors.Add(vVC);
                    }

                    if (vVehicleInformation.LOGICAL_LINKS != null)
                    {
                        for (int k = 0; k < vVehicleInformation.LOGICAL_LINKS.LOGICAL_LINK.Count; k++)
                        {
                            OdxElements.ILOGICAL_LINK vLogicalLink = vVehicleInformation.LOGICAL_LINKS.LOGICAL_LINK[k];

                            TLogicalLink vLL = new TLogicalLink();
                            vLL.FID = vLogicalLink.ID;
                            vLL.FShortName = vLogicalLink.SHORT_NAME;
                            if (vLogicalLink.LONG_NAME != null)
                                vLL.FLongName = vLogicalLink.LONG_NAME.PrimitiveValue;
                            else
                                vLL.FLongName = "";

                            if (vLogicalLink.FUNCTIONAL_GROUP_REF != null)
                                uLoadDiagLayerContainer.LoadDocRef(vLL.FFunctionalGroupRef, vLogicalLink.FUNCTIONAL_GROUP_REF);

                            if (vLogicalLink.LINK_COMPARAM_REFS != null)
                            {
                                for (int l = 0; l < vLogicalLink.LINK_COMPARAM_REFS.LINK_COMPARAM_REF.Count; l++)
                                {
                                    OdxElements.LINK_COMPARAM_REF vLCR = vLogicalLink.LINK_COMPARAM_REFS.LINK_COMPARAM_REF[l];
                                    TLinkCompramRef vLinkComparamRef = new TLinkCompramRef();
                                    vLinkComparamRef.FDocRef = vLCR.DOCREF;
                                    // A missing DOCTYPE is recorded as EDocTypes.Undef so later
                                    // code can tell an unset type apart from a real one.
                                    if (vLCR.DOCTYPE != null)
                                        vLinkComparamRef.FDocType = vLCR.DOCTYPE.Value;
                                    else
                                        vLinkComparamRef.FDocType = EDocTypes.Undef;

                                    vLinkComparamRef.FIDRef = vLCR.ID_REF;
                                    vLinkComparamRef.FValue = vLCR.VALUE;
                                    vLL.FLinkComparamRefs.Add(vLinkComparamRef);
                                }
                            }

                            // PROTOCOL_REF is passed on without a null check, while the functional
                            // group and base variant refs are optional and loaded only when
                            // present.
                            uLoadDiagLayerContainer.LoadDocRef(vLL.FProtocolRef, vLogicalLink.PROTOCOL_REF);

                            if (vLogicalLink.BASE_VARIANT_REF != null)
                                uLoadDiagLayerContainer.LoadDocRef(vLL.FBaseVariantRef, vLogicalLink.BASE_VARIANT_REF);

                            if (vLogicalLink.ECU_PROXY_REFS != null)
                                for (int l = 0; l < vLogicalLink.ECU_PROXY_REFS.ECU_PROXY_REF.Count; l++)
                                {
                                    // A new TDocRefDef is created for each proxy ref, because
                                    // LoadDocRef fills the object it is given and the list must
                                    // hold separate instances.
                                    TDocRefDef vDrDef = new TDocRefDef();
                                    uLoadDiagLayerContainer.LoadDocRef(vDrDef, vLogicalLink.ECU_PROXY_REFS.ECU_PROXY_REF[l]);
                                    vLL.FECUProxyRefs.Add(vDrDef);
                                }

                            // PHYSICAL_VEHICLE_LINK_REF is dereferenced directly; only its ID_REF
                            // string is kept, and it is resolved later against FID of the physical
                            // links loaded below.
                            vLL.FPhysicalVehicleLinkRef = vLogicalLink.PHYSICAL_VEHICLE_LINK_REF.ID_REF;

                            vVI.FLogicalLinks.Add(vLL);
                        }
                    }

                    for (int k = 0; k < vVehicleInformation.PHYSICAL_VEHICLE_LINKS.PHYSICAL_VEHICLE_LINK.Count; k++)
                    {
                        OdxElements.PHYSICAL_VEHICLE_LINK vPhysicalVehicleLink = vVehicleInformation.PHYSICAL_VEHICLE_LINKS.PHYSICAL_VEHICLE_LINK[k];

                        TPhysicalVehicleLink vPVL = new TPhysicalVehicleLink();
                        vPVL.FID = vPhysicalVehicleLink.ID;
                        // The TYPE enum value is used directly as an index into
                        // C.FPHYSICAL_LINK_TYPE, so that table must list the names in the same
                        // order as the enumeration, and every enum value must fall inside it.
                        vPVL.FType = C.FPHYSICAL_LINK_TYPE[(int)vPhysicalVehicleLink.TYPE];
                        vPVL.FShortName = vPhysicalVehicleLink.SHORT_NAME;
                        if (vPhysicalVehicleLink.LONG_NAME != null)
                            vPVL.FLongName = vPhysicalVehicleLink.LONG_NAME.PrimitiveValue;
                        else
                            vPVL.FLongName = "";

                        // Pin refs are kept as plain ID strings and are matched later against the
                        // FID values of the connector pins loaded above.
                        for (int m = 0; m < vPhysicalVehicleLink.VEHICLE_CONNECTOR_PIN_REFS.VEHICLE_CONNECTOR_PIN_REF.Count; m++)
                        {
                            OdxElements.ODXLINK vODXLink = vPhysicalVehicleLink.VEHICLE_CONNECTOR_PIN_REFS.VEHICLE_CONNECTOR_PIN_REF[m];
                            vPVL.FVehicleConnectorPinRefs.Add(vODXLink.ID_REF);
                        }

                        vVI.FPhysicalVehicleLinks.Add(vPVL);
                    }

                    // The duplicate check runs only after the whole entry is built, so a repeated
                    // vehicle information is still fully parsed and then dropped. Entries match on
                    // short name plus long name, with a missing long name compared as "".
                    if (checkExisting(ADstVehicleInformations, vVehicleInformation.SHORT_NAME, vLongName) == false)
                        ADstVehicleInformations.FVehicleInformationList.Add(vVI);
                }
        }
    }
}
