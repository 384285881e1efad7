/*
 * Reads partner bank accounts from the OCRB table through Linq2Db. New accounts are added by
 * patching the business partner through the SAP Service Layer. Reads by partner code then load the
 * partners and set each account's ContaPadrao flag by comparing it with the partner's default
 * bank, branch and account. Incluir writes through the Service Layer and then reads the database
 * again to learn the new AbsEntry, so the PATCH must finish before that query runs. Most lookups
 * default to the logged company's database, but the partner-list and search overloads default to
 * the connected SAP company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodasAsContasBancariasDoParceiroSl : Repositorio<ContaBancariaDoParceiro>, ITodasAsContasBancariasDoParceiro, ITodasListaDeSelecao<ContaBancariaDoParceiro>
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IServiceLayerApi _serviceLayerApi;
        /// <summary>
        /// Every read in this class queries this table, and the column names mapped below belong to
        /// it.
        /// </summary>
        private readonly string _nomeDaTabela = "OCRB";

        public TodasAsContasBancariasDoParceiroSl(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada,
            ITodosOsParceiros todosOsParceiros,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IServiceLayerApi serviceLayerApi
            )
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosOsParceiros = todosOsParceiros;
            _empresaDoSapConectada = empresaDoSapConectada;
            _serviceLayerApi = serviceLayerApi;
        }

        /// <summary>
        /// Maps entity properties to OCRB columns. ContaPadrao is ignored because it has no column;
        /// only AtualizarAContaPadraoDoParceiro fills it, after a read.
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
                .Property(c => c.DigitoVerificadoDaAgencia).HasColumnName("BranchChk")
                .Property(c => c.NumeroDaConta).HasColumnName("Account")
                .Property(c => c.DigitoVerificadoDaConta).HasColumnName("ControlKey")
                .Property(c => c.NomeDaConta).HasColumnName("AcctName")
                .Property(c => c.TipoConta).HasColumnName("U_TipoConta")
                .Property(c => c.TipoChavePix).HasColumnName("U_TipoChavePix")
                .Property(c => c.ChavePix).HasColumnName("U_ChavePix")
                .Property(c => c.Operacao).HasColumnName("U_IB_Operacao")
                .Property(c => c.CodigoDeRoteamentoDoBeneficiario).HasColumnName("ABARoutNum");
        }

        /// <summary>
        /// Compares the bank code exactly, but the branch and account only up to their first
        /// hyphen, so check digits are dropped on both sides. For example, account "12345-6" on
        /// branch "0001-2" matches default account "12345" on branch "0001" when the bank codes are
        /// equal. With a null partner, every comparison is against null.
        /// </summary>
        private static bool ValidaSeAContaEhPadrao(ContaBancariaDoParceiro contaDoBanco,
            Parceiro parceiroNegocio)
        {
            string[] nroContaSemDigito = contaDoBanco?.NumeroDaConta.Split('-');
            // Split always returns at least one element, so the fallback is reached only when the
            // split result is null, that is, when the account itself is null.
            string conta = nroContaSemDigito?.Length > 0 ? nroContaSemDigito[0] : contaDoBanco?.NumeroDaConta;

            string[] contaCorrentePadrao = parceiroNegocio?.ContaCorrentePadrao?.Split('-');
            string padrao = contaCorrentePadrao?.Length > 0 ? contaCorrentePadrao[0] : parceiroNegocio?.ContaCorrentePadrao;

            return contaDoBanco?.CodigoDoBanco == parceiroNegocio?.BancoPadrao &&
                   contaDoBanco?.NumeroDaAgencia?.Split('-')[0] == parceiroNegocio?.AgenciaPadrao?.Split('-')[0] &&
                   conta == padrao;
        }

        /// <summary>
        /// Loads all partners named by the accounts in one call, then matches each account to its
        /// partner by code and sets its flag in place. An account whose partner is not returned is
        /// compared with null values.
        /// </summary>
        private void AtualizarAContaPadraoDoParceiro(string bancoDeDados, List<ContaBancariaDoParceiro> contasBancarias)
        {
            // Codes are kept once per account, so a partner with several accounts appears several
            // times.
            var codigosDosParceirosDasContas = new List<string>();
            contasBancarias.ForEach(c => codigosDosParceirosDasContas.Add(c.CodigoDoParceiro));

            var listaDeParceiros = _todosOsParceiros.ObterTodosPor(codigosDosParceirosDasContas, bancoDeDados);

            contasBancarias.ForEach(c =>
            {
                var parceiro = listaDeParceiros.FirstOrDefault(p => p.Codigo == c.CodigoDoParceiro);
                c.ContaPadrao = ValidaSeAContaEhPadrao(c, parceiro);
            });
        }

        /// <summary>
        /// Reads the partner's accounts from the logged company's database and flags the one that
        /// matches the partner's defaults.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(string codigoDoParceiro)
        {
            var contas = ObterPor(_empresaLogada.CompanyDb, c => c.CodigoDoParceiro == codigoDoParceiro);
            AtualizarAContaPadraoDoParceiro(_empresaLogada.CompanyDb, contas);

            return contas;
        }

        /// <summary>
        /// Single lookup by AbsEntry. ContaPadrao is not computed here, nor in ObterTodos,
        /// ObterPorChave or the other overloads that do not call AtualizarAContaPadraoDoParceiro.
        /// </summary>
        public ContaBancariaDoParceiro ObterPor(int codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Codigo == codigo);
        }

        public List<ContaBancariaDoParceiro> ObterTodos()
        {
            return base.ObterPor(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// Adds one account to the partner and, in the same PATCH, makes it the partner's default
        /// bank, branch and account. It returns the AbsEntry found by reading OCRB again
        /// afterwards.
        /// </summary>
        public int Incluir(ContaBancariaDoParceiro contaBancariaDoParceiro)
        {
            var valor = new JsonObject();
            var conta = new JsonObject();
            var arrayConta = new JsonArray();

            // An empty account number is sent as "0". The lookup below uses the same value so that
            // the new row can still be found.
            var contaDoBanco = !string.IsNullOrEmpty(contaBancariaDoParceiro.NumeroDaConta)
                ? contaBancariaDoParceiro.NumeroDaConta
                : decimal.Zero.ToString("0");

            conta.AddNew("BankCode", contaBancariaDoParceiro.CodigoDoBanco);
            conta.AddNew("Branch", contaBancariaDoParceiro.NumeroDaAgencia);
            conta.AddNew("AccountNo", contaDoBanco);
            // Enum fields are sent as their integer values.
            conta.AddNew("U_TipoConta", (int)contaBancariaDoParceiro.TipoConta);
            conta.AddNew("U_TipoChavePix", (int)contaBancariaDoParceiro.TipoChavePix);

            // When the PIX key is empty, the field is left out of the body.
            if (!string.IsNullOrEmpty(contaBancariaDoParceiro.ChavePix))
            {
                conta.AddNew("U_ChavePix", contaBancariaDoParceiro.ChavePix);
            }

            arrayConta.Add(conta);

            valor.Add("BPBankAccounts", arrayConta);
            valor.AddNew("DefaultBankCode", contaBancariaDoParceiro.CodigoDoBanco);
            valor.AddNew("DefaultBranch", contaBancariaDoParceiro.NumeroDaAgencia);
            valor.AddNew("DefaultAccount", contaDoBanco);

            var sl = _serviceLayerApi.ObterServiceLayer();
            // Single quotes are doubled to escape the code inside the OData key literal, so code
            // AB'C is sent as 'AB''C'.
            var codigoDoParceiro = contaBancariaDoParceiro.CodigoDoParceiro?.Replace("'", "''");
            var request = sl.Request($"BusinessPartners('{codigoDoParceiro}')");
            var task = request.PatchAsync(valor);
            // Blocks until the PATCH completes. A failed request surfaces here as an
            // AggregateException, before any lookup runs.
            task.Wait();

            // The new AbsEntry is not returned by the PATCH, so it is found again by partner, bank,
            // branch and account. The match is exact and takes the highest AbsEntry.
            var parceiroDaConta = contaBancariaDoParceiro.CodigoDoParceiro;
            var bancoDaConta = contaBancariaDoParceiro.CodigoDoBanco;
            var agenciaDaConta = contaBancariaDoParceiro.NumeroDaAgencia;
            var novaConta = ObterPor(_empresaLogada.CompanyDb,
                    c => c.CodigoDoParceiro == parceiroDaConta &&
                         c.CodigoDoBanco == bancoDaConta &&
                         c.NumeroDaAgencia == agenciaDaConta &&
                         c.NumeroDaConta == contaDoBanco)
                .OrderByDescending(c => c.Codigo)
                .FirstOrDefault();
            // Reached when the second read finds no row with these exact values.
            if (novaConta == null)
                throw new InvalidOperationException("Conta bancária incluída não encontrada.");
            return novaConta.Codigo;
        }

        /// <summary>
        /// The bank code must match exactly, but branch and account match as substrings, so branch
        /// "001" also matches "0001-2".
        /// </summary>
        public ContaBancariaDoParceiro ObterPorChave(string bancoCodigo, string agenciaCodigo, string contaCodigo, string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb,
                c => c.CodigoDoBanco == bancoCodigo &&
                     c.NumeroDaAgencia.Contains(agenciaCodigo) &&
                     c.NumeroDaConta.Contains(contaCodigo));
        }

        public List<ContaBancariaDoParceiro> ObterPor(string codigoDoParceiro, string codigoDoBanco,
            string bancoDeDados = null)
        {
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb,
                s => s.CodigoDoParceiro == codigoDoParceiro && s.CodigoDoBanco == codigoDoBanco);
        }

        /// <summary>
        /// Defaults to the connected SAP company rather than the logged one, and flags default
        /// accounts using that same database.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(List<string> codigosDoParceiros, string bancoDeDados = null)
        {
            var parceiroBancoDeDados = bancoDeDados ?? _empresaDoSapConectada.CompanyDb;
            var contas = ObterPor(parceiroBancoDeDados, c => codigosDoParceiros.Contains(c.CodigoDoParceiro));
            AtualizarAContaPadraoDoParceiro(parceiroBancoDeDados, contas);
            return contas;
        }

        /// <summary>
        /// Builds the filter from a field name, a value and optional extra conditions through
        /// ObterExpressao. It runs against the chosen database, defaulting to the connected SAP
        /// company, and does not compute default flags.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            bancoDeDados = bancoDeDados ?? _empresaDoSapConectada.CompanyDb;
            Expression<Func<ContaBancariaDoParceiro, bool>> expressao =
                ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            return ObterPor(bancoDeDados, expressao);

        }

        /// <summary>
        /// Filters by AbsEntry within the logged company's database.
        /// </summary>
        public List<ContaBancariaDoParceiro> ObterPor(List<int> codigos)
        {
            return ObterPor(_empresaLogada.CompanyDb, s => codigos.Contains(s.Codigo));
        }
    }
}
