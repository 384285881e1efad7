/*
 * Declares cost-center and dimension reads for a company. Each read takes an optional
 * `IEmpresaLocal`, which arrives as null when omitted. Five id properties give the dimension
 * numbers that a caller passes back into the by-dimension reads.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.CentrosDeCusto
{
    public interface IServicoDeSboCentroDeCusto
    {
        /// <summary>
        /// These five read-only ids are the values intended for the `dimensaoId` parameter of the
        /// methods below.
        /// </summary>
        int DimensaoId1 { get; }
        int DimensaoId2 { get; }
        int DimensaoId3 { get; }
        int DimensaoId4 { get; }
        int DimensaoId5 { get; }

        SboDimensao ObterDimensaoPor(int dimensaoId, IEmpresaLocal empresaLocal = null);
        List<SboDimensao> ObterTodasDimensaoPor(IEmpresaLocal empresaLocal = null);
        SboCentroDeCusto ObterCentroDeCustoPor(string codigo, IEmpresaLocal empresaLocal = null);
        /// <summary>
        /// The result is a string-to-string dictionary, so each key appears at most once for the
        /// given dimension.
        /// </summary>
        Dictionary<string, string> ObterTodosCentroDeCustoPor(int dimensaoId, IEmpresaLocal empresaLocal = null);
        List<SboCentroDeCusto> ObterTodosCentroDeCusto(IEmpresaLocal empresaLocal = null);
    }
}
