using System.Windows.Forms;
using System.IO.Compression;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace NormeRen
{
    #region EnvData
    /// <summary>
    /// Env datas
    /// </summary>
    public class TEnvData
    {
        /// <summary>
        /// GUID de l'objet ENV-DATA-DESC dans l'odx
        /// </summary>
        public string FID;

        /// <summary>
        /// Short name
        /// </summary>
        public string FShortName;

        /// <summary>
        /// Long name
        /// </summary>
        public string FLongName;

        /// <summary>
        /// Liste des sous-objets PARAM
        /// </summary>
        public List<TDiagPara> FParams;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TEnvData()
        {
            // Created empty so an ENV-DATA-DESC with no PARAM gives a list of count zero and never
            // null.
            FParams = new List<TDiagPara>();
        }
    }

    /// <summary>
    /// Collection env datas
    /// </summary>
    public class TEnvDatas
    {
        /// <summary>
        /// List des données d'env
        /// </summary>
        public List<TEnvData> FEnvDataList;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TEnvDatas()
        {
            // Created empty so callers can add or loop over env data without a null check.
            FEnvDataList = new List<TEnvData>();
        }
    }
    
    #endregion //EnvData
    
    #region DynamicLengthFields
    /// <summary>
    /// DETERMINE-NUMBER-OF-ITEMS d'une DYNAMIC-LENGTH-FIELD
    /// </summary>
    public class TDetermineNumberOfItems
    {
        /// <summary>
        /// BYTE-POSITION
        /// </summary>
        public uint FBytePosition;

        /// <summary>
        /// Référence vers la DATA-OBJECT-PROP
        /// </summary>
        public TDocRefDef FDopRef;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDetermineNumberOfItems()
        {
            // Created up front so the parser can fill the DOP reference in place; when no
            // reference is read it stays empty, not null.
            FDopRef = new TDocRefDef();
        }
    }

    /// <summary>
    /// Le principe est explicité dans la SPEC §5.3.5
    /// Lorsque la DynamicLengthField est utilisée pour un DIAGSERVICE (RESPONSE-BYTEPOSITION<0, FBasicStructRef=STRUCTUREID),
    /// l'attribut FDopSNRef indique le SHORT NAME de la DATA-OBJECT-PROP à utiliser pour le décodage de la longueur
    /// variable. Un index n est calculé dans un premier temps et est utilisé pour naviguer telle une MUX. L'autre cas d'utilisation
    /// de la DLF est quand elle est utilisée pour un STRUCTURE (PARAM-SEMANTIQUE=LENGTH), et dans ce cas les valeurs décodées
    /// sont utilisées pour décodés des PARAM-LENGTH-INFO (UINT...)
    /// Ici on utilisera l'attribut FByteOffSet pour déterminer le nombre d'items à décoder.
    /// </summary>
    public class TDynamicLengthField
    {
        /// <summary>
        /// ID de l'objet XML
        /// </summary>
        public string FID;

        /// <summary>
        /// ShortName
        /// </summary>    
        public string FShortName;

        /// <summary>
        /// LongName
        /// </summary>
        public string FLongName;

        /// <summary>
        /// BasicStructure : référence à une STRUCTURE (DATAOBJECTPROP pour le diagservice, STRUCTUREID pour le STRUCTURE)
        /// </summary>
        public TDocRefDef FBasicStructRef;

        /// <summary>
        /// DATA-OBJECT-PROP-SNREF, valide pour un DIAGSERVICE uniquement, nom d'une DATA-OBJECT-PROP
        /// </summary>
        public string FDopSNRef;

        /// <summary>
        /// BYTE-OFFSET, valide pour un STRUCTURE uniquement, valeur de l'offset
        /// </summary>
        public uint FOffSet;

        /// <summary>
        /// DETERMINE-NUMBER-OF-ITEMS, valide pour un STRUCTURE uniquement, détail l'utilisation de la DLF dans ce cas ou elle sert
        /// à décoder des PARAM-LENGTH-INFO
        /// </summary>
        public TDetermineNumberOfItems FDetermineNumberOfItems;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDynamicLengthField()
        {
            // Both references exist even though only one use of the field applies: the STRUCTURE
            // case reads FOffSet and FDetermineNumberOfItems, the DIAGSERVICE case reads
            // FDopSNRef, so the unused one stays empty rather than null.
            FBasicStructRef = new TDocRefDef();
            // Created even for a DIAGSERVICE field, so FBytePosition reads as zero and its DOP
            // reference stays empty unless the parser sets them.
            FDetermineNumberOfItems = new TDetermineNumberOfItems();
        }
    }

    /// <summary>
    /// Collection de DYNAMIC-LENGTH-FIELD
    /// </summary>
    public class TDynamicLengthFields
    {
        /// <summary>
        /// Liste des DLF
        /// </summary>
        public List<TDynamicLengthField> FDynamicLengthFieldList;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDynamicLengthFields()
        {
            // Created empty so a file with no DYNAMIC-LENGTH-FIELD gives a list of count zero.
            FDynamicLengthFieldList = new List<TDynamicLengthField>();
        }
    }

    #endregion //DynamicLengthFields

    #region Structure
    /// <summary>
    /// Classe de base des STRUCTURES
    /// </summary>
    public class TDataStructure
    {
        /// <summary>
        /// ID (GUID) d'un objet dans l'odx
        /// </summary>
        public string FID;

        /// <summary>
        /// Short name
        /// </summary>
        public string FShortName;

        /// <summary>
        /// Long name
        /// </summary>
        public string FLongName;

        /// <summary>
        /// ByteSize de la structure --> utilisé pendant les calculs de positions, unités en Bytes
        /// </summary>
        public uint FByteSize;

        /// <summary>
        /// Liste des sous-objets PARAM
        /// </summary>
        public List<TDiagPara> FParams;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDataStructure()
        {
            // Created empty so a STRUCTURE with no PARAM still has a list; FByteSize stays zero
            // until the parser sets it.
            FParams = new List<TDiagPara>();
        }
    }

    /// <summary>
    /// La collection de structures
    /// </summary>
    public class TDataStructures
    {
        /// <summary>
        /// Liste des structures
        /// </summary>
        public List<TDataStructure> FDataStructureList;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDataStructures()
        {
            // Created empty so callers can add or loop over structures without a null check.
            FDataStructureList = new List<TDataStructure>();
        }
    }

    #endregion //Structure
    #region UnitSpec

    /// <summary>
    /// Unit Spec
    /// </summary>
    public class TUnitSpec
    {
        /// <summary>
        /// GUID
        /// </summary>
        public string FID;

        /// <summary>
        /// Short name
        /// </summary>
        public string FShortName;

        /// <summary>
        /// Long name
        /// </summary>
        public string FLongName;

        /// <summary>
        /// Nom déplayé
        /// </summary>
        public string FDisplayName;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TUnitSpec()
        {

        }
    }

    /// <summary>
    /// Collection d'unités
    /// </summary>
    public class TUnitSpecs
    {
        /// <summary>
        /// Liste des unités
        /// </summary>
        public List<TUnitSpec> FUnitSpecList;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TUnitSpecs()
        {
            // Created empty so a file with no unit gives a list of count zero.
            FUnitSpecList = new List<TUnitSpec>();
        }
    }
    #endregion //UnitSpec

    #region TABLE

    /// <summary>
    /// Composition d'une table
    /// </summary>
    public class TTableRow
    {
        /// <summary>
        /// ID de l'objet
        /// </summary>
        public string FID;

        /// <summary>
        /// Short name
        /// </summary>
        public string FShortName;

        /// <summary>
        /// Long name
        /// </summary>
        public string FLongName;

        /// <summary>
        /// KEY : la valeur qui permet à l'utilisateur d'identifier un objet dans la table
        /// </summary>
        public string FKey;

        /// <summary>
        /// Référence vers une structure, optionelle, si c'est dans l'objet TABINTERNALPTR qu'il faut aller chercher la chaine EOL
        /// </summary>
        public TDocRefDef FStructureRef;

        /// <summary>
        /// Référence vers la structure par son short name
        /// </summary>
        public string FSNRef;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TTableRow()
        {
            // Always created, so a row that only names its structure through FSNRef still carries
            // an empty reference object here; a reader has to look at both fields to know which
            // one is set.
            FStructureRef = new TDocRefDef();
        }
    }

    /// <summary>
    /// Une TABLE
    /// </summary>
    public class TTable
    {
        /// <summary>
        /// ID de l'obet dans l'ODX
        /// </summary>
        public string FID;

        /// <summary>
        /// Nom court
        /// </summary>
        public string FShortName;

        /// <summary>
        /// LongName
        /// </summary>
        public string FLongName;

        /// <summary>
        /// Table keyref != null quand la matrice est utilisée par un autre objet
        /// </summary>
        public TDocRefDef FKeyDOPRef;

        /// <summary>
        /// Collection des TTablerows
        /// </summary>
        public List<TTableRow> FTableRows;

        /// <summary>
        /// Correspond au TABLE-ROW-REFS qui est une collection de Table-Row-Ref
        /// On stocke les STRUCTUREREFs
        /// </summary>
        public List<TDocRefDef> FTableRowRefs;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TTable()
        {
            // The key reference always exists, so "not used by another object" shows as an empty
            // reference, not a null one; a check against null alone will never see that case.
            FKeyDOPRef = new TDocRefDef();
            // Rows and row references are two separate lists: FTableRows holds rows defined inside
            // the table, FTableRowRefs holds rows pointed to elsewhere, and either may be empty.
            FTableRows = new List<TTableRow>();
            // Created empty so a table with no TABLE-ROW-REF still has a list to loop over.
            FTableRowRefs = new List<TDocRefDef>();
        }
    }

    /// <summary>
    /// Tables de l'ODX, collection
    /// </summary>
    public class TTables
    {
        /// <summary>
        /// List des tables
        /// </summary>
        public List<TTable> FTableList;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TTables()
        {
            // Created empty so callers can add or loop over tables without a null check.
            FTableList = new List<TTable>();
        }
    }
    #endregion //TABLE
    #region DATAOBJECTPROP subelements
    /// <summary>
    /// CompuScale
    /// </summary>
    public class TCompuScale
    {
        /// <summary>
        /// Lower limit
        /// </summary>
        public double FLowerLimit;

        /// <summary>
        /// Upper limit
        /// </summary>
        public double FUpperLimit;

        /// <summary>
        /// Compu const
        /// V
        /// </summary>
        public string FCompuConst;

        /// <summary>
        /// Factor, applicable au CompuRational
        /// (a1*v+a0)/(b1*v+b0)
        /// </summary>
        public double FFactor;

        /// <summary>
        /// Offset, applicable au CompuRational
        /// </summary>
        public double FOffset;

        /// <summary>
        /// Denominator, applicable au CompuRational
        /// </summary>
        public double FDenominator;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TCompuScale()
        {

        }
    }

    /// <summary>
    /// Compu method
    /// </summary>
    public class TCompuMethod
    {
        /// <summary>
        /// CODED-VALUE >>> Données Physiques
        /// </summary>
        public TCompType FCategory;

        /// <summary>
        /// Liste des COMPUSCALES
        /// </summary>
        public List<TCompuScale> FCompuInternlToPhys;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TCompuMethod()
        {
            // Starts empty; each COMPU-SCALE read is appended in file order, and nothing here
            // sorts the scales or checks that their limits do not overlap.
            FCompuInternlToPhys = new List<TCompuScale>();
        }
    }

    /// <summary>
    /// Internal Constr
    /// </summary>
    public class TInternalConstr
    {
        /// <summary>
        /// Lower Limit
        /// </summary>
        public double FLowerLimit;

        /// <summary>
        /// Upper limit
        /// </summary>
        public double FUpperLimit;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TInternalConstr()
        {

        }
    }
    #endregion //DATAOBJECTPROP subelements
    #region DIAGNOSTIC DATA OBJECT
    /// <summary>
    /// Les data object prop
    /// Map saine définie par le standard
    /// </summary>
    public class TDataObjectProp
    {
        /// <summary>
        /// ID (GUID) de l'objet
        /// </summary>
        public string FID;

        /// <summary>
        /// ShortName de l'objet
        /// </summary>
        public string FShortName;

        /// <summary>
        /// LongName de l'objet
        /// </summary>
        public string FLongName;

        /// <summary>
        /// Description de l'objet
        /// </summary>
        public string FDesc;

        /// <summary>
        /// Compumethod : conversion données physiques
        /// </summary>
        public TCompuMethod FCompMethod;

        /// <summary>
        /// Codage de la donnée
        /// </summary>
        public TDiagCodedType FDiagCodedType;

        /// <summary>
        /// Donnée Physique
        /// </summary>
        public TPhysicalType FPhysicalType;

        /// <summary>
        /// Internal contstraint
        /// </summary>
        public TInternalConstr FInternalConstr;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDataObjectProp()
        {
            // The four sub-objects are created here so a parser can fill their fields in place and
            // a reader never finds them null; a DOP with no conversion keeps an empty scale list
            // and zero limits.
            FCompMethod = new TCompuMethod();
            // Created here so coding details can be set in place; the other sub-objects follow the
            // same rule.
            FDiagCodedType = new TDiagCodedType();
            // Created here so physical type details can be set in place, even for a DOP whose
            // conversion leaves it unused.
            FPhysicalType = new TPhysicalType();
            // Limits start at zero, the default for double, until the parser reads an
            // INTERNAL-CONSTR.
            FInternalConstr = new TInternalConstr();
        }
    }

    /// <summary>
    /// Collection de DataObjectProp
    /// </summary>
    public class TDataObjectProps
    {
        /// <summary>
        /// Liste des DataObjectProp
        /// </summary>
        public List<TDataObjectProp> FDataObjectPropList;

        /// <summary>
        /// Constructeur
        /// </summary>
        public TDataObjectProps()
        {
            // Created empty; DOPs are appended in the order the parser meets them, and nothing
            // here keeps two with the same ID or short name apart.
            FDataObjectPropList = new List<TDataObjectProp>();
        }
    }

    #endregion //DATAOBJECTPROP
}
