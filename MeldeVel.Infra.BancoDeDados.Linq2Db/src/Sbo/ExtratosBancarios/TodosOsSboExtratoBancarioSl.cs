/*
 * Service Layer version of the bank statement repository. Reads go through linq2db exactly as in
 * the DI version, while writes are HTTP calls made through B1SLayer. Incluir builds a JSON body
 * with ObterJson, POSTs it to BankPages, blocks until the response arrives and returns its
 * Sequence. Apagar sends a DELETE to the entity addressed by account code and sequence. Neither
 * write runs inside an IControleDeTransacao transaction; the controller is only handed to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ExtratosBancarios
{
    public class TodosOsSboExtratoBancarioSl : Repositorio<ExtratoBancario>, ITodosOsSboExtratoBancario
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodosOsSboExtratoBancarioSl(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IServiceLayerApi serviceLayerApi)
            : base (controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _serviceLayerApi = serviceLayerApi;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
   
        }

        /// <summary>
        /// Returns null when no row matches the sequence and account.
        /// </summary>
        public ExtratoBancario ObterPor(int sequencia, string contaCodigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var itens = ObterTabela(db);

                return itens.FirstOrDefault(s => s.Sequencia == sequencia && s.ContaCodigo == contaCodigo);
            });
        }

        /// <summary>
        /// Sequences and accounts are matched independently, so mixed pairs such as (2,A) are also
        /// returned for [1,2] and [A,B].
        /// </summary>
        public List<ExtratoBancario> ObterPor(List<int> sequencias, List<string> contasCodigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var itens = ObterTabela(db);

                return itens.Where(s => sequencias.Contains(s.Sequencia) && contasCodigos.Contains(s.ContaCodigo)).ToList();
            });
        }

        public int Incluir(ExtratoBancario extratoBancario)
        {
            var jsonExtratoBancarioMemoria = ObterJson(extratoBancario);

            var connection = _serviceLayerApi.ObterServiceLayer();
            var slRequest = connection.Request("BankPages");
            var bankPage = slRequest.PostAsync<ExtratoBancarioSl>(jsonExtratoBancarioMemoria, true);
            // Wait blocks the calling thread. A failed request surfaces as an AggregateException
            // thrown from Wait.
            bankPage.Wait();
            ExtratoBancarioSl resultado = bankPage.Result;

            // Only the return value carries the new sequence; extratoBancario.Sequencia is not
            // updated here.
            return resultado.Sequence;
        }

        /// <summary>
        /// Holds only the Sequence field read from the POST response.
        /// </summary>
        class ExtratoBancarioSl
        {
            public int Sequence { get; set; }
        }

        /// <summary>
        /// Sends the same fields as the DI version, and the memo follows the same 254-character cut
        /// and trim. DueDate is sent as yyyy-MM-dd, with no time part.
        /// </summary>
        private JsonObject ObterJson(ExtratoBancario extratoBancario)
        {
            var jsonObject = new JsonObject();

            jsonObject.AddNew("AccountCode", extratoBancario.ContaCodigo);
            jsonObject.AddNew("Reference", extratoBancario.Referencia);
            jsonObject.AddNew("Memo", extratoBancario.Historico?.MaxLength(254).Trim());
            jsonObject.AddNew("ExternalCode", extratoBancario.CodigoExterno);
            jsonObject.AddNew("DueDate", extratoBancario.Vencimento.ToString("yyyy-MM-dd"));
            jsonObject.AddNew("StatementNumber", extratoBancario.CodigoExtrato);
            jsonObject.AddNew("InvoiceNumberEx", extratoBancario.Documento);
            jsonObject.AddNew("DebitAmount", extratoBancario.ValorDebito);
            jsonObject.AddNew("CreditAmount", extratoBancario.ValorCredito);

            return jsonObject;
        }

        public void Apagar(ExtratoBancario extratoBancario)
        {
            var connection = _serviceLayerApi.ObterServiceLayer();
            // The key uses OData literal syntax: the account code is quoted with its single quotes
            // doubled, and Sequence is numeric. For example, account "A'1" with sequence 7 gives
            // BankPages(AccountCode='A''1',Sequence=7).
            var slRequest = connection.Request($"BankPages(AccountCode='{extratoBancario.ContaCodigo?.Replace("'", "''")}',Sequence={extratoBancario.Sequencia})");
            var task = slRequest.DeleteAsync();
            task.Wait();
        }
    }
}
