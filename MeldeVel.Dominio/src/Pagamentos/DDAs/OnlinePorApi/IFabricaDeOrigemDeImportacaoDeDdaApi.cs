/*
 * Declares a factory that exposes DDA API import origins as a dictionary keyed by string, and
 * fills it through MontaLista, optionally for a single contract.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi
{
    public interface IFabricaDeOrigemDeImportacaoDeDdaApi
    {
        Dictionary<string, OrigemDeImportacaoDeDdaApi> OrigemDeImportacaoDeDdaApi { get; }
        void MontaLista(ContratoBancarioDePagamento contrato = null);
    }
}
