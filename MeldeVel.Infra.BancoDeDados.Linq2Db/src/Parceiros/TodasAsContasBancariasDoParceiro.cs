/*
 * Reads and writes business partners' bank accounts. The entity is mapped onto the OCRB table
 * through linq2db, and reads go through the base repository with a database name and a predicate.
 * Some reads also fill the computed ContaPadrao flag: they load the owning partners in one call
 * and compare each account with the partner's default bank, branch and account. Inserts go through
 * the SAP DI API instead of SQL, inside a transaction. An insert appends a bank account line to
 * the partner, makes it the partner's default, and returns the key SAP assigned to it. When no
 * database is given, some methods use the logged company's database and others use the connected
 * SAP company's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using SAPbobsCOM;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodasAsContasBancariasDoParceiro : Repositorio<ContaBancariaDoParceiro>,
        ITodasAsContasBancariasDoParceiro, ITodasListaDeSelecao<ContaBancariaDoParceiro>
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;

        /// <summary>
        /// Table name used by the fluent mapping; the SAP column names below belong to it.
        /// </summary>
        private readonly string _nomeDaTabela = "OCRB";

        public TodasAsContasBancariasDoParceiro(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada,
            ITodosOsParceiros todosOsParceiros,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IUsuarioConectado usuarioConectado) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosOsParceiros = todosOsParceiros;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
        }

        /// <summary>
        /// ContaPadrao is ignored because it is computed in AtualizarAContaPadraoDoParceiro and has
        /// no column. The U_ names are user-defined fields, the same ones Incluir writes through
        /// UserFields.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ContaBancariaDoParceiro>()
                .HasTableName(_nomeDaTabela)

                .HasColumn(c => c.Codigo)
                .HasColumn(c => c.CodigoDoBanco)
                .HasColumn(c => c.CodigoDoParceiro)
                .HasColumn(c => c.NumeroDaAgencia)
                .HasColumn(c => c.DigitoVerificadoDaAgencia)
                .HasColumn(c => c.NumeroDaConta)
                .HasColumn(c => c.DigitoVerificadoDaConta)
                .HasColumn(c => c.NomeDaConta)
                .Ignore(c => c.ContaPadrao)

                .Property(c => c.Codigo).HasColumnName("AbsEntry")
                .Property(c => c.CodigoDoBanco).HasColumnName("BankCode")
                .Property(c => c.CodigoDoParceiro).HasColumnName("CardCode")
                .Property(c => c.NumeroDaAgencia).HasColumnName("Branch")
                .Property(c => c.DigitoVerificadoDaAgencia)
                .HasColumnName("BranchChk")
                .Property(c => c.NumeroDaConta).HasColumnName("Account")
                .Property(c => c.DigitoVerificadoDaConta)
                .HasColumnName("ControlKey")
                .Property(c => c.NomeDaConta).HasColumnName("AcctName")
                .Property(c => c.TipoConta).HasColumnName("U_TipoConta")
                .Property(c => c.TipoChavePix).HasColumnName("U_TipoChavePix")
                .Property(c => c.ChavePix).HasColumnName("U_ChavePix")
                .Property(c => c.Operacao).HasColumnName("U_IB_Operacao")
                .Property(c => c.CodigoDeRoteamentoDoBeneficiario).HasColumnName("ABARoutNum");
        }

        /// <summary>
        /// Compares only the part before the first '-' of the account and branch numbers, and the
        /// bank code exactly. For example, account "12345-6" and default "12345-7" both reduce to
        /// "12345", so they match if bank and branch also agree. For a non-null string, Split
        /// always yields at least one element, so the fallback branch only yields null. With a null
        /// partner, every partner-side value is null, so the result is true only if the account's
        /// bank, branch and number are null too.
        /// </summary>
        private static bool ValidaSeAContaEhPadrao(ContaBancariaDoParceiro contaDoBanco, Parceiro parceiroNegocio)
        {
            var numeroContaBancaria = contaDoBanco?.NumeroDaConta?.Split('-');
            var contaBancaria = numeroContaBancaria?.Length > 0 ? numeroContaBancaria[0] : contaDoBanco?.NumeroDaConta;

            var contaDefaultDainda = parceiroNegocio?.ContaCorrentePadrao?.Split('-');
            var contaDefault = contaDefaultDainda?.Length > 0 ? contaDefaultDainda[0] : parceiroNegocio?.ContaCorrentePadrao;
            return contaDoBanco?.CodigoDoBanco == parceiroNegocio?.BancoPadrao &&
                   contaDoBanco?.NumeroDaAgencia?.Split('-')[0] == parceiroNegocio?.AgenciaPadrao?.Split('-')[0] &&
                   contaBancaria == contaDefault;
        }

        /// <summary>
        /// Loads every referenced partner in a single call instead of one per account, then pairs
        /// partners with accounts by code. Duplicate codes are passed on as collected. An account
        /// whose partner is not returned is compared with null.
        /// </summary>
        private void AtualizarAContaPadraoDoParceiro(string bancoDeDados, List<ContaBancariaDoParceiro> contasBancarias)
        {
            var codigosDosParceirosDasContas = new List<string>();

            contasBancarias.ForEach(c => codigosDosParceirosDasContas.Add(c.CodigoDoParceiro));

            var listaDeParceiros = _todosOsParceiros.ObterTodosPor(codigosDosParceirosDasContas, bancoDeDados);

            contasBancarias.ForEach(c =>
            {
                var parceiroNegocio =
                    listaDeParceiros.FirstOrDefault(p => p.Codigo == c.CodigoDoParceiro);
                c.ContaPadrao = ValidaSeAContaEhPadrao(c, parceiroNegocio);
            });
        }

        /// <summary>
        /// Uses the logged company's database and, unlike the int and list-of-int overloads, fills
        /// ContaPadrao.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(string codigoDoParceiro)
        {
            var contas = ObterPor(_empresaLogada.CompanyDb, c => c.CodigoDoParceiro == codigoDoParceiro);
            AtualizarAContaPadraoDoParceiro(_empresaLogada.CompanyDb, contas);
            return contas;
        }

        /// <summary>
        /// ContaPadrao is left at its default here, since AtualizarAContaPadraoDoParceiro is not
        /// called.
        /// </summary>
        public ContaBancariaDoParceiro ObterPor(int codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Codigo == codigo);
        }

        /// <summary>
        /// Returns every row without filling ContaPadrao.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterTodos()
        {
            return ObterPor(_empresaLogada.CompanyDb, c => true);
        }

        /// <summary>
        /// Adds the account to the partner through the DI API and returns the new line's
        /// InternalKey.
        /// </summary>
        public int Incluir(ContaBancariaDoParceiro contaBancariaDoParceiro)
        {
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                BusinessPartners bpNegocio = null;
                var company = controleDeTransacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                try
                {
                    bpNegocio =
                        (BusinessPartners) company.GetBusinessObject(BoObjectTypes
                            .oBusinessPartners);

                    // GetByKey loads the partner into bpNegocio; every change below applies to
                    // that loaded record.
                    if (!bpNegocio.GetByKey(contaBancariaDoParceiro.CodigoDoParceiro))
                    {
                        throw new Exception($"Parceiro não foi encontrado com o código [${contaBancariaDoParceiro.CodigoDoParceiro}]");
                    }

                    // An InternalKey of 0 means the current line is the empty line SAP exposes
                    // when the partner has no accounts. That line is filled instead of calling
                    // Add, which would leave an empty line ahead of the new one.
                    var primeiraVez = bpNegocio.BPBankAccounts.InternalKey == 0;

                    if(!primeiraVez)
                        bpNegocio.BPBankAccounts.Add();

                    // The new line is always last. For example, with two existing accounts, Add
                    // makes Count 3 and the index is 2; on the first insert, Count is 1 and the
                    // index is 0.
                    var numeroDaLinha = bpNegocio.BPBankAccounts.Count - 1;
                        bpNegocio.BPBankAccounts.SetCurrentLine(numeroDaLinha);

                    bpNegocio.BPBankAccounts.BankCode = contaBancariaDoParceiro.CodigoDoBanco;
                    // An empty account number is stored as "0", the result of
                    // decimal.Zero.ToString("0").
                    bpNegocio.BPBankAccounts.AccountNo = !string.IsNullOrEmpty(contaBancariaDoParceiro.NumeroDaConta) ? contaBancariaDoParceiro.NumeroDaConta : decimal.Zero.ToString("0");
                    bpNegocio.BPBankAccounts.Branch = contaBancariaDoParceiro.NumeroDaAgencia;
                    bpNegocio.BPBankAccounts.UserFields.Fields.Item("U_TipoConta").Value =
                        (int)contaBancariaDoParceiro.TipoConta;
                    bpNegocio.BPBankAccounts.UserFields.Fields.Item("U_TipoChavePix").Value =
                        (int)contaBancariaDoParceiro.TipoChavePix;
                    if (!string.IsNullOrEmpty(contaBancariaDoParceiro.ChavePix))
                    {
                        bpNegocio.BPBankAccounts.UserFields.Fields.Item("U_ChavePix").Value =
                            contaBancariaDoParceiro.ChavePix;
                    }

                    // Copies the values just written into the partner's defaults, so the inserted
                    // account becomes the partner's default account.
                    bpNegocio.DefaultAccount = bpNegocio.BPBankAccounts.AccountNo;
                    bpNegocio.DefaultBankCode = bpNegocio.BPBankAccounts.BankCode;
                    bpNegocio.DefaultBranch = bpNegocio.BPBankAccounts.Branch;

                    // On failure the exception skips Complete, so the transaction is not
                    // completed, and the message carries SAP's error code and description.
                    if (bpNegocio.Update() != 0)
                        throw new Exception($"{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}");

                    // Reloading reads back the InternalKey SAP assigned. The same line index is
                    // reselected because reloading moves the current line.
                    bpNegocio.GetByKey(contaBancariaDoParceiro.CodigoDoParceiro);
                    bpNegocio.BPBankAccounts.SetCurrentLine(numeroDaLinha);

                    controleDeTransacao.Complete();

                    return bpNegocio.BPBankAccounts.InternalKey;
                }
                finally
                {
                    // Releases the COM object on both success and exception; it is null only if
                    // GetBusinessObject was never reached or failed.
                    if (bpNegocio != null)
                        bpNegocio.ReleaseCom();
                }
            }
        }

        /// <summary>
        /// The bank code must match exactly, but branch and account only need to contain the given
        /// text. For example, agenciaCodigo "123" matches a branch of "1234-5".
        /// </summary>
        public ContaBancariaDoParceiro ObterPorChave(
            string bancoCodigo,
            string agenciaCodigo,
            string contaCodigo,
            string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb,
                c => c.CodigoDoBanco == bancoCodigo &&
                     c.NumeroDaAgencia.Contains(agenciaCodigo) &&
                     c.NumeroDaConta.Contains(contaCodigo));
        }

        /// <summary>
        /// Filters by partner and bank; ContaPadrao is not filled.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(string codigoDoParceiro, string codigoDoBanco, string bancoDeDados = null)
        {
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb,
                s => s.CodigoDoParceiro == codigoDoParceiro && s.CodigoDoBanco == codigoDoBanco);
        }

        /// <summary>
        /// Defaults to the connected SAP company's database, not the logged company's, and fills
        /// ContaPadrao from that same database.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(List<string> codigosDoParceiros, string bancoDeDados = null)
        {
            var banco = bancoDeDados ?? _empresaDoSapConectada.CompanyDb;
            var contas = ObterPor(banco, c => codigosDoParceiros.Contains(c.CodigoDoParceiro));
            AtualizarAContaPadraoDoParceiro(banco, contas);

            return contas;
        }

        /// <summary>
        /// The base class's ObterExpressao turns the field name, value and extra conditions into a
        /// predicate; the default database is the connected SAP company's.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(
            string campoDePesquisa,
            string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null,
            string bancoDeDados = null)
        {
            bancoDeDados = bancoDeDados ?? _empresaDoSapConectada.CompanyDb;
            var expressao = ObterExpressao(
                campoDePesquisa,
                valorParaPesquisa,
                condicaoLista);

            return ObterPor(bancoDeDados, expressao);
        }

        /// <summary>
        /// Looks up by OCRB AbsEntry keys in the logged company's database; ContaPadrao is not
        /// filled.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(List<int> codigos)
        {
            return ObterPor(_empresaLogada.CompanyDb, s => codigos.Contains(s.Codigo));
        }
    }
}
