/*
 * Reads and writes bank deposits in the SAP Business One company. Reads run a hand-built SELECT
 * over the ODPS table through the SAPbobsCOM company's SqlExecute. Incluir and Cancelar go through
 * the DepositsService business object instead. Each public call opens its own scope from
 * IControleDeTransacao with Crie and calls Complete before the scope is disposed. Both read
 * methods share the SELECT from ObterQueryDeposito and append their own WHERE clause. Writes
 * obtain the company with the connected SAP company and user, while reads pass null for both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Depositos
{
    public class TodosOsDepositoSap : Repositorio<DepositoSap>, ITodosOsDepositoSap
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly ITodosSboVersion _todosSboVersion;

        public TodosOsDepositoSap(IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IUsuarioConectado usuarioConectado,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
            ITodosSboVersion todosSboVersion) : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _todosSboVersion = todosSboVersion;
        }

        /// <summary>
        /// No fluent mapping is registered for DepositoSap; reads depend on the column aliases in
        /// ObterQueryDeposito instead.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public DepositoSap ObterPor(int depositoId)
        {
            // The id is an int, so it is formatted straight into the SQL; FirstOrDefault yields
            // default when no deposit has that id.
            var consulta = $"{ObterQueryDeposito()} WHERE \"DeposId\" = {depositoId}";
            var registros = ObterDepositos(consulta);

            return registros.FirstOrDefault();
        }

        private List<DepositoSap> ObterDepositos(string queryString)
        {
            List<DepositoSap> registros;

            // Reads open their own scope and complete it before disposal; the company is requested
            // with null company and user, unlike the write paths.
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(null, null);
                // The aliases in ObterQueryDeposito rename the SAP columns to DepositoSap property
                // names such as DepositoId and Historico for this result.
                registros = company.SqlExecute<DepositoSap>(queryString);
                controleDeTransacao.Complete();
            }

            return registros;
        }

        private string ObterQueryDeposito()
        {
            // On HANA the hint is a single space; on other connection types the SQL Server table
            // hint WITH(nolock) follows the table name, and callers append WHERE after it.
            var hint = _tiposDeConexaoComBancoDeDados.IsHana() ? " " : "WITH(nolock)";
            var queryString = @"SELECT 
                            ""DeposId"" AS ""DepositoId"", 
                            ""DeposType"" AS ""Tipo"", 
                            ""DeposNum"" AS ""Numero"", 
                            ""DeposDate"" AS ""Data"", 
                            ""BanckAcct"" AS ""ContaContabilBanco"", 
                            ""Memo"" AS ""Historico"", 
                            ""TransAbs"" AS ""TransacaoId"" 
                            FROM 
                               ODPS " + hint + "   ";
            return queryString;
        }

        public List<DepositoSap> ObterPor(List<int> depositoIds)
        {
            // Each id is converted with To<string>() and joined by commas, so ids 3 and 7 produce
            // "DeposId" IN (3,7).
            var ids = string.Join(",", depositoIds.Select(x => x.To<string>()));

            var consulta = ObterQueryDeposito() + " WHERE  \"DeposId\" IN (" + ids + ")";
            var registros = ObterDepositos(consulta);

            return registros;
        }

        public int Incluir(DepositoSap depositoSap)
        {
            // Remarks limit is 254 characters when EhSap10OuSuperior is true, 50 otherwise,
            // applied to Historico through MaxLength.
            var maximoDeCaracteris = _todosSboVersion.EhSap10OuSuperior()
                ? 254
                : 50;


            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var service = (SAPbobsCOM.CompanyService)company.GetCompanyService();

                var depositsService = (SAPbobsCOM.IDepositsService)service.GetBusinessService(SAPbobsCOM.ServiceTypes.DepositsService);

                var deposit = (SAPbobsCOM.Deposit)depositsService.GetDataInterface(SAPbobsCOM.DepositsServiceDataInterfaces.dsDeposit);

                var historico = depositoSap.Historico;

                // Every deposit created here is a voucher deposit on a deposit account;
                // ContaContabilBanco fills both DepositAccount and VoucherAccount.
                deposit.DepositType = SAPbobsCOM.BoDepositTypeEnum.dtVoucher;
                deposit.DepositAccountType = SAPbobsCOM.BoDepositAccountTypeEnum.datDepositAccount;
                deposit.DepositAccount = depositoSap.ContaContabilBanco;
                deposit.JournalRemarks = historico.MaxLength(maximoDeCaracteris);

                // BPLID is set only for a positive FilialId; zero or negative leaves the field as
                // the data interface supplied it.
                if (depositoSap.FilialId > 0)
                {
                    deposit.BPLID = depositoSap.FilialId;
                }

                // The five distribution rules are copied only when cost centers are enabled.
                if (depositoSap.HabilitarCentrosDeCustos)
                {
                    deposit.DistributionRule = depositoSap.CentroDeCustos1;
                    deposit.DistributionRule2 = depositoSap.CentroDeCustos2;
                    deposit.DistributionRule3 = depositoSap.CentroDeCustos3;
                    deposit.DistributionRule4 = depositoSap.CentroDeCustos4;
                    deposit.DistributionRule5 = depositoSap.CentroDeCustos5;
                }

                
                deposit.DepositDate = depositoSap.Data;
                deposit.VoucherAccount = depositoSap.ContaContabilBanco;
                deposit.CommissionAccount = depositoSap.ContaContabilComissao;
                deposit.CommissionDate = depositoSap.DataComissao;

                var credits = deposit.Credits;
                
                // One credit line per card voucher, each pointing at its ComprovanteId; an empty
                // DepositoCartoes adds no lines.
                foreach (var dep in depositoSap.DepositoCartoes)
                {
                    var desc = credits.Add();
                    desc.AbsId = dep.ComprovanteId;
                }
                
                // Sum of all card commissions rounded to 2 decimals with midpoint-to-even, so a
                // sum of 2.345 gives 2.34, then cast to double for the SAP field; no cards gives
                // 0.
                deposit.Commission = (double)Math.Round(depositoSap.DepositoCartoes.Sum(x => x.ValorComissao), 2, MidpointRounding.ToEven);

                // AbsEntry of the returned params is the method's result; Complete and ReleaseCom
                // are reached only after AddDeposit returns.
                SAPbobsCOM.DepositParams depositParams = depositsService.AddDeposit(deposit);

                var absEntryResult = depositParams.AbsEntry;

                controleDeTransacao.Complete();

                service.ReleaseCom();

                return absEntryResult;
            }
        }

        public void Cancelar(DepositoSap depositoSap)
        {
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var service = (SAPbobsCOM.CompanyService)company.GetCompanyService();

                var depositsService =
                    service.GetBusinessService(SAPbobsCOM.ServiceTypes.DepositsService) as SAPbobsCOM.IDepositsService;

                // Both casts use as, so a service or params object of another type becomes null
                // instead of throwing.
                var @params = depositsService?.GetDataInterface(SAPbobsCOM.DepositsServiceDataInterfaces.dsDepositParams) as SAPbobsCOM.DepositParams;

                // Without a params object the scope is completed and nothing is cancelled.
                if (@params == null)
                {
                    controleDeTransacao.Complete();
                    return;
                }

                // DepositoId is used as the AbsEntry key of the deposit to cancel.
                @params.AbsEntry = depositoSap.DepositoId;
                depositsService.CancelDeposit(@params);

                controleDeTransacao.Complete();
            }
        }
    }
}
