/*
 * Copies identification, package, data-chunk and device-parameter objects field by field between
 * the web service types in the UpdateCentre namespace and the library's own types. Enums cross
 * over by name: the ToString of the source value is parsed as the target enum, so both enums need
 * members with matching names. The array helpers map element by element through the single-object
 * methods, keeping length and order. Of these, the package and device-parameter array helpers
 * return null for a null array.
 */
using System;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library
{
    public class cWebServiceConversion
    {
        public static cIdentNew IdentNew_Web2Base(UpdateCentre.cIdentNew _webIdent)
        {
            cIdentNew baseIdent = new cIdentNew();

            baseIdent.Name = _webIdent.Name;
            // Status is mapped by member name, not by number; Enum.Parse throws ArgumentException
            // if the base enum has no member with that name.
            baseIdent.Status = (eIdentStatus)Enum.Parse(typeof(eIdentStatus), _webIdent.Status.ToString());
            baseIdent.Value = _webIdent.Value;
            baseIdent.Filter = _webIdent.Filter;
            baseIdent.Fixed = _webIdent.Fixed;
            baseIdent.Id = _webIdent.Id;

            return baseIdent;
        }

        public static UpdateCentre.cIdentNew IdentNew_Base2Web(cIdentNew _baseIdent)
        {
            // The web Value is filled from the base object's Value2Show rather than its Value.
            // Status crosses over by name, as in IdentNew_Web2Base.
            return new UpdateCentre.cIdentNew()
            {
                Name = _baseIdent.Name,
                Status = (UpdateCentre.eIdentStatus)Enum.Parse(typeof(UpdateCentre.eIdentStatus), _baseIdent.Status.ToString()),
                Value = _baseIdent.Value2Show,
                Filter = _baseIdent.Filter,
                Fixed = _baseIdent.Fixed,
                Id = _baseIdent.Id
            };
        }

        public static cIdentNew[] IdentNewArray_Web2Base(UpdateCentre.cIdentNew[] _webIdents)
        {
            // An empty input array gives an empty result array.
            cIdentNew[] baseIdents = new cIdentNew[_webIdents.Length];

            for (int i = 0; i < _webIdents.Length; i++)
            {
                baseIdents[i] = IdentNew_Web2Base(_webIdents[i]);
            }

            return baseIdents;
        }

        public static UpdateCentre.cIdentNew[] IdentNewArray_Base2Web(cIdentNew[] _baseIdents)
        {
            UpdateCentre.cIdentNew[] webIdents = new UpdateCentre.cIdentNew[_baseIdents.Length];

            for (int i = 0; i < _baseIdents.Length; i++)
            {
                webIdents[i] = IdentNew_Base2Web(_baseIdents[i]);
            }

            return webIdents;
        }

        public static cPackageNew PackageNew_Web2Base(UpdateCentre.cPackageNew _webPackage)
        {
            cPackageNew basePackage = new cPackageNew();

            basePackage.Description = _webPackage.Description;
            basePackage.FileLength = _webPackage.FileLength;
            basePackage.FileName = _webPackage.FileName;
            basePackage.FilePath = _webPackage.FilePath;
            basePackage.Id = _webPackage.Id;
            basePackage.ShortIndentification = _webPackage.ShortIndentification;
            basePackage.Suitable = _webPackage.Suitable;
            // Type is matched by enum member name, in the same way as Status in the ident
            // conversion.
            basePackage.Type = (ePackageType)Enum.Parse(typeof(ePackageType), _webPackage.Type.ToString());
            basePackage.Version = _webPackage.Version;
            basePackage.Size = _webPackage.Size;
            basePackage.Id = _webPackage.Id;
            basePackage.UpdateCounter = _webPackage.UpdateCounter;

            return basePackage;
        }

        /// <summary>
        /// Copies the same fields as PackageNew_Web2Base except Type and Size, which this
        /// conversion does not carry over.
        /// </summary>
        public static cPackage Package_Web2Base(UpdateCentre.cPackage _webPackage)
        {
            cPackage basePackage = new cPackage();

            basePackage.Description = _webPackage.Description;
            basePackage.FileLength = _webPackage.FileLength;
            basePackage.FileName = _webPackage.FileName;
            basePackage.FilePath = _webPackage.FilePath;
            basePackage.Id = _webPackage.Id;
            basePackage.ShortIndentification = _webPackage.ShortIndentification;
            basePackage.Suitable = _webPackage.Suitable;
            basePackage.Version = _webPackage.Version;
            basePackage.Id = _webPackage.Id;
            basePackage.UpdateCounter = _webPackage.UpdateCounter;

            return basePackage;
        }

        /// <summary>
        /// Mirrors Package_Web2Base, copying the same fields toward the web type.
        /// </summary>
        public static UpdateCentre.cPackage Package_Base2Web(cPackage _basePackage)
        {
            UpdateCentre.cPackage webPackage = new UpdateCentre.cPackage();

            webPackage.Description = _basePackage.Description;
            webPackage.FileLength = _basePackage.FileLength;
            webPackage.FileName = _basePackage.FileName;
            webPackage.FilePath = _basePackage.FilePath;
            webPackage.Id = _basePackage.Id;
            webPackage.ShortIndentification = _basePackage.ShortIndentification;
            webPackage.Suitable = _basePackage.Suitable;
            webPackage.Version = _basePackage.Version;
            webPackage.Id = _basePackage.Id;
            webPackage.UpdateCounter = _basePackage.UpdateCounter;

            return webPackage;
        }


        /// <summary>
        /// The nested package is converted as well. The byte array is assigned by reference, so
        /// both objects share one buffer.
        /// </summary>
        public static cData Data_Web2Base(UpdateCentre.cData _webData)
        {
            return new cData()
            {
                Data = _webData.Data,
                Length = _webData.Length,
                Package = Package_Web2Base(_webData.Package),
                Position = _webData.Position
            };
        }

        public static cPackageNew[] PackageNewArray_Web2Base(UpdateCentre.cPackageNew[] _webPackages)
        {
            // A null array gives null rather than an empty array.
            if (_webPackages == null)
            {
                return null;
            }

            cPackageNew[] result = new cPackageNew[_webPackages.Length];

            for (int i = 0; i < _webPackages.Length; i++)
            {
                result[i] = PackageNew_Web2Base(_webPackages[i]);
            }

            return result;
        }

        /// <summary>
        /// Only Id and Value are carried over to the web parameter.
        /// </summary>
        public static UpdateCentre.cDevParam DevParam_Base2Web(cDevParam _devParam)
        {
            return new UpdateCentre.cDevParam()
            {
                Id = _devParam.Id,
                Value = _devParam.Value
            };
        }

        public static UpdateCentre.cDevParam[] DevParam_Base2WebArray(cDevParam[] _devParams)
        {
            // A null array gives null, as in PackageNewArray_Web2Base.
            if (_devParams == null)
            {
                return null;
            }

            UpdateCentre.cDevParam[] webDevParams = new UpdateCentre.cDevParam[_devParams.Length];

            for (int i = 0; i < _devParams.Length; i++)
            {
                webDevParams[i] = DevParam_Base2Web(_devParams[i]);
            }

            return webDevParams;
        }
    }
}
