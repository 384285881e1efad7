/*
 * Declares the DDA service. It imports DDA records from a contract, a file or API origins, with
 * optional progress or error callbacks. It links DDAs to payments, manually or automatically, and
 * also cancels, validates, lists open items and undoes links. It queries DDAs by a filter model,
 * updates them and tests online DDA API communication.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi;

namespace MeldeVel.Dominio.Pagamentos.DDAs
{
    public interface IServicoDeDda
    {
        /// <summary>
        /// This is a settable flag, so one service instance can switch between called-by-service
        /// and interactive behaviour; callers set it before importing.
        /// </summary>
        bool ChamadoPeloServico { get; set; }
        /// <summary>
        /// Every argument is optional and defaults to null. barraDeProgresso takes two ints and a
        /// message, while the link methods below report progress with a single int.
        /// </summary>
        void ImportarDda(ContratoBancarioDePagamento contrato = null, string fileName = null, List<OrigemDeImportacaoDeDdaApi> origemDeImportacaoDeExtratoApi = null, Action<int, int, string> barraDeProgresso = null);
        void ImportarDdaAutomatico(ContratoBancarioDePagamento contratoBancario = null, Action<string, object> logDeErro = null);
        List<Dda> VinculaPagamentoNoDda(List<Dda> listaDeDdas, Action<int>  acaoProgresso = null);
        List<Dda> TentarVincularDdaAutomaticamente(List<Dda> listaDeDdas, Action<int> acaoProgresso = null);
        void CancelarDda(List<Dda> listaDeDda);
        void ValidacaoDasParcelasSelecionadas(Dda ddaParam);
        List<Dda> MontarListaDeDdaEmAberto(List<Dda> ddasSelecionados, TipoVinculoDdaEnum tipoDeVinculo);
        /// <summary>
        /// Unlike CancelarDda, undoing links returns a string to the caller.
        /// </summary>
        string DesfazerVinculo(List<Dda> listaDeDda);
        List<Dda> ObterPor(FiltroDeDda filtroDeDda);
        void Atualiza(List<Dda> ddasParaAtualizar);

        string TestarComunicacaoDdaOnlineApi(ContratoBancarioDePagamento contrato);
    }
}
