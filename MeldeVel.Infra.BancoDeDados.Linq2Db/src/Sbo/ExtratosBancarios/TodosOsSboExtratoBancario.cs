/*
 * Bank statement repository that reads rows through the linq2db base class and writes through DI
 * API BankPages objects. Reads run against the logged-in company database with Executar and
 * ObterTabela. Incluir and Apagar each open a transaction from IControleDeTransacao and get the DI
 * company for the connected SAP company and user. They then Add or Remove a BankPages object and
 * call Complete only after the DI call succeeds, so an exception leaves the transaction
 * uncompleted. Incluir also writes the new sequence back into the entity.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ExtratosBancarios
{
    public class TodosOsSboExtratoBancario : Repositorio<ExtratoBancario>, ITodosOsSboExtratoBancario
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Kept apart from the base class because Incluir and Apagar need Crie to open their own
        /// transactions.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;

        public TodosOsSboExtratoBancario(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// FirstOrDefault returns null when no row has this sequence and account.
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
        /// Both lists are applied independently, not as pairs. With sequencias [1,2] and contas
        /// [A,B], the row (2,A) also matches. Empty lists match nothing.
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
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var bankPage = (SAPbobsCOM.BankPages)company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oBankPages);
                if (bankPage == null)
                {
                    throw new Exception("Não foi possivel criar uma instancia do extrato bancário do SAP");
                }

                bankPage.AccountCode = extratoBancario.ContaCodigo;
                bankPage.Reference = extratoBancario.Referencia;
                // The memo is cut to 254 characters and then trimmed. A null Historico stays null.
                bankPage.Memo = extratoBancario.Historico?.MaxLength(254).Trim();
                bankPage.ExternalCode = extratoBancario.CodigoExterno;
                bankPage.DueDate = extratoBancario.Vencimento;
                bankPage.StatementNumber = extratoBancario.CodigoExtrato;
                bankPage.InvoiceNumberEx = extratoBancario.Documento;
                bankPage.DebitAmount = extratoBancario.ValorDebito;
                bankPage.CreditAmount = extratoBancario.ValorCredito;

                // Add returns 0 on success. Any other value is reported with the DI error code and
                // description, and Complete is skipped.
                if (bankPage.Add() != 0)
                    throw new Exception("Extrato bancário não foi processado.\n{0}-{1}.".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));

                // Only the last tab-separated part of the new object key is taken as the sequence.
                // For example, "X\t15" gives 15.
                var sequencia = company.GetNewObjectKey().Split('\t').LastOrDefault().To<int>();
                extratoBancario.Sequencia = sequencia;

                transacao.Complete();
                return sequencia;
            }
        }

        public void Apagar(ExtratoBancario extratoBancario)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var bankPage = company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oBankPages) as SAPbobsCOM.BankPages;
                if (bankPage == null)
                    throw new Exception("Não foi possivel criar uma instancia do extrato bancário do SAP");

                // The statement is located by account code and sequence, so both must be set on
                // the entity.
                bankPage.GetByKey(extratoBancario.ContaCodigo, extratoBancario.Sequencia);
                if (bankPage.Remove() != 0)
                    throw new Exception("Extrato bancário não foi Removido.\n{0}-{1}.".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));

                transacao.Complete();
            }
        }
    }
}
