/*
 * Creates, in an SAP company database, the user fields and formatted searches that the payment
 * parameters switch on. CriarCamposDeUsuario reads two flags on the parameter. One adds fine and
 * interest amount fields to PCH6. The other adds bank, agency and account fields to OPCH and then
 * registers three chained formatted searches for them. Each search query is picked by connection
 * type: a HANA variant or one using ISNULL and CHARINDEX. Both are built from the same logic over
 * OCRB and filtered by the partner code on the OPCH form through $[...] placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parametros
{
    public class TodosOsParametrosCriacaoDeCampoDeUsuario: ITodosOsParametrosCriacaoDeCampoDeUsuario
    {
        /// <summary>
        /// Writes user field definitions; both feature blocks call its Incluir with null as the
        /// first argument.
        /// </summary>
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        /// <summary>
        /// Receives the formatted searches built by the three CriarConsultaFormatada methods.
        /// </summary>
        private readonly ITodasAsConsultaFormatadaDoSap _todasAsConsultaFormatadaDoSap;
        /// <summary>
        /// Asked on each search creation whether the HANA query text or the other one is used.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Table that receives the fine and interest fields.
        /// </summary>
        private const string TabelaNomePch6 = "PCH6";
        /// <summary>
        /// Table that receives the bank, agency and account fields. The queries also write OPCH
        /// literally in their placeholders, so renaming one means renaming the other.
        /// </summary>
        private const string TabelaNomeOPch = "OPCH";

        /// <summary>
        /// Lists the partner's OCRB accounts with Banco first. Agency comes from Branch: if
        /// BranchChk is null, Branch alone. If Branch already holds a '-', Branch is left
        /// unchanged. Otherwise it is Branch, '-', BranchChk, so Branch 1234 with BranchChk 5 gives
        /// 1234-5, while Branch 1234-5 stays as is. Conta joins Account and ControlKey the same
        /// way. $[OPCH.CardCode] takes the partner code from the form.
        /// </summary>
        private string QueryBancoSql()
        {
            return
                @"SELECT
                       T0.""BankCode"" As ""Banco"",
                       CASE ISNULL(T0.""BranchChk"", '*') 
                       WHEN '*' THEN  T0.""Branch"" 
                       ELSE CASE WHEN CHARINDEX('-',T0.""Branch"")> 0 THEN T0.""Branch""  ELSE CONCAT(T0.""Branch"",'-',T0.""BranchChk"") END END ""Agência"",

                       CASE ISNULL(T0.""ControlKey"", '*') 
                       WHEN '*' THEN  T0.""Account"" 
                       ELSE CASE WHEN CHARINDEX('-',T0.""Account"")> 0 THEN T0.""Account""  ELSE CONCAT(T0.""Account"",'-',T0.""ControlKey"") END END ""Conta"", 
                       
                       T0.""CardCode"" AS ""Nº PN""

                    FROM OCRB T0
                    WHERE T0.""CardCode"" = $[OPCH.CardCode]";
        }

        /// <summary>
        /// Same rows and column rules as QueryBancoSql, but with Agência first. An outer select
        /// keeps only rows whose bank equals the form's bank user field. campoBanco arrives with
        /// its U_ prefix, so U_IB_Banco becomes $[OPCH.U_IB_Banco].
        /// </summary>
        private string QueryAgenciaSql(string campoBanco)
        {
            return
                $@"
                    SELECT * FROM (
                     SELECT
                       CASE ISNULL(T0.""BranchChk"", '*') 
                       WHEN '*' THEN  T0.""Branch"" 
                       ELSE CASE WHEN CHARINDEX('-',T0.""Branch"")> 0 THEN T0.""Branch""  ELSE CONCAT(T0.""Branch"",'-',T0.""BranchChk"") END END ""Agência"",
                      
                       CASE ISNULL(T0.""ControlKey"", '*') 
                       WHEN '*' THEN  T0.""Account"" 
                       ELSE CASE WHEN CHARINDEX('-',T0.""Account"")> 0 THEN T0.""Account""  ELSE CONCAT(T0.""Account"",'-',T0.""ControlKey"") END END ""Conta"", 
                       
                       T0.""BankCode"" As ""Banco"",
                      
                       T0.""CardCode"" AS ""Nº PN""

                    FROM OCRB T0
                    WHERE T0.""CardCode"" = $[OPCH.CardCode]) T2 WHERE T2.""Banco"" =  $[OPCH.{campoBanco}]";
        }

        /// <summary>
        /// Accounts narrowed by both bank and agency. The inner agency alias is Agencia, without
        /// the accent, and the outer filter depends on that exact alias. The agency compared is the
        /// joined value, so 1234-5 on the form matches a row with Branch 1234 and BranchChk 5.
        /// </summary>
        private string QueryContaSql(string campoBanco, string campoAgencia)
        {
            return $@"
                      SELECT * FROM (
                       SELECT
                         CASE ISNULL(T0.""ControlKey"", '*') 
                         WHEN '*' THEN  T0.""Account"" 
                         ELSE CASE WHEN CHARINDEX('-',T0.""Account"")> 0 THEN T0.""Account""  ELSE CONCAT(T0.""Account"",'-',T0.""ControlKey"") END END ""Conta"", 
                                                              
                         CASE ISNULL(T0.""BranchChk"", '*') 
                         WHEN '*' THEN  T0.""Branch"" 
                         ELSE CASE WHEN CHARINDEX('-',T0.""Branch"")> 0 THEN T0.""Branch""  ELSE CONCAT(T0.""Branch"",'-',T0.""BranchChk"") END END ""Agencia"",
                                                         
                         T0.""BankCode"" As ""Banco"",
                         
                         T0.""CardCode"" AS ""Nº PN""

                        FROM OCRB T0  
                        WHERE ""CardCode"" = $[OPCH.CardCode]) T2 WHERE T2.""Banco"" = $[OPCH.{campoBanco}] AND T2.""Agencia"" = $[OPCH.{campoAgencia}]";
        }

        /// <summary>
        /// HANA form of QueryBancoSql. IFNULL and LOCATE replace ISNULL and CHARINDEX, and CONCAT
        /// is nested because HANA's CONCAT takes two arguments. The agency alias here is Agencia,
        /// without the accent.
        /// </summary>
        private string QueryBancoHana()
        {
            return @"SELECT
                       T0.""BankCode"" As ""Banco"",
                      
                       CASE IFNULL(T0.""BranchChk"", '*') 
                       WHEN '*' THEN  T0.""Branch"" 
                       ELSE CASE WHEN LOCATE(T0.""Branch"",'-') > 0 THEN T0.""Branch""  ELSE CONCAT(CONCAT(T0.""Branch"",'-'),T0.""BranchChk"") END END ""Agencia"",
                      
                       CASE IFNULL(T0.""ControlKey"", '*') 
                       WHEN '*' THEN  T0.""Account"" 
                       ELSE CASE WHEN LOCATE(T0.""Account"",'-')> 0 THEN T0.""Account""  ELSE CONCAT(CONCAT(T0.""Account"",'-'),T0.""ControlKey"") END END ""Conta"", 
                         
                       T0.""CardCode"" AS ""Nº PN""

                    FROM OCRB T0
                     WHERE T0.""CardCode"" = $[OPCH.CardCode]";
        }

        /// <summary>
        /// HANA counterpart of QueryAgenciaSql, with the same outer filter on the interpolated bank
        /// field.
        /// </summary>
        private string QueryAgenciaHana(string campoBanco)
        {
            return $@"SELECT * FROM (SELECT
                       CASE IFNULL(T0.""BranchChk"", '*') 
                       WHEN '*' THEN  T0.""Branch"" 
                       ELSE CASE WHEN LOCATE(T0.""Branch"",'-') > 0 THEN T0.""Branch""  ELSE CONCAT(CONCAT(T0.""Branch"",'-'),T0.""BranchChk"") END END ""Agencia"",
                     
                       CASE IFNULL(T0.""ControlKey"", '*') 
                       WHEN '*' THEN  T0.""Account"" 
                       ELSE CASE WHEN LOCATE(T0.""Account"",'-')> 0 THEN T0.""Account""  ELSE CONCAT(CONCAT(T0.""Account"",'-'),T0.""ControlKey"") END END ""Conta"", 
                       
                       T0.""BankCode"" As ""Banco"",
                         
                       T0.""CardCode"" AS ""Nº PN""

                    FROM OCRB T0
                     WHERE T0.""CardCode"" = $[OPCH.CardCode]) T2 WHERE T2.""Banco"" = $[OPCH.{campoBanco}]";
        }

        /// <summary>
        /// HANA counterpart of QueryContaSql; the outer filter matches on the Agencia alias defined
        /// in the inner select.
        /// </summary>
        private string QueryContaHana(string campoBanco, string campoAgencia)
        {
           return  $@"SELECT * FROM (SELECT
                       CASE IFNULL(T0.""ControlKey"", '*') 
                       WHEN '*' THEN  T0.""Account"" 
                       ELSE CASE WHEN LOCATE(T0.""Account"",'-')> 0 THEN T0.""Account""  ELSE CONCAT(CONCAT(T0.""Account"",'-'),T0.""ControlKey"") END END ""Conta"", 
                       
                       CASE IFNULL(T0.""BranchChk"", '*') 
                       WHEN '*' THEN  T0.""Branch"" 
                       ELSE CASE WHEN LOCATE(T0.""Branch"",'-') > 0 THEN T0.""Branch""  ELSE CONCAT(CONCAT(T0.""Branch"",'-'),T0.""BranchChk"") END END ""Agencia"", 
                      
                       T0.""BankCode"" As ""Banco"",
                         
                       T0.""CardCode"" AS ""Nº PN""

                    FROM OCRB T0
                     WHERE T0.""CardCode"" = $[OPCH.CardCode]) T2 WHERE T2.""Banco"" = $[OPCH.{campoBanco}] AND T2.""Agencia"" = $[OPCH.{campoAgencia}] ";

            }

        /// <summary>
        /// A single form id. The same list instance is assigned to all three searches, so any
        /// change to it affects each of them.
        /// </summary>
        readonly List<string> _formsIds = new List<string> { "141" };

        public TodosOsParametrosCriacaoDeCampoDeUsuario(ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap,
            ITodasAsConsultaFormatadaDoSap todasAsConsultaFormatadaDoSap,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _todasAsConsultaFormatadaDoSap = todasAsConsultaFormatadaDoSap;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        /// <summary>
        /// Runs two independent steps. The fine and interest fields depend only on the first flag.
        /// The early return on the second flag skips only the bank fields and their searches, so
        /// either block can run without the other.
        /// </summary>
        public void CriarCamposDeUsuario(Dominio.Pagamentos.Parametros.Parametro parametro)
        {
            if (parametro.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
            {
                var camposDeUsuarios = new List<CampoDeUsuarioDoSap>
                {
                    new CampoDeUsuarioDoSap
                    {
                        // Both fields are float sums of edit size 18 on PCH6.
                        TableID = TabelaNomePch6,
                        AliasID = "IV_Multa",
                        Descr = "Valor Multa",
                        EditSize = 18,
                        Type = TiposDeCamposDoSap.db_Float,
                        SubType = SubTiposDeCamposDoSap.st_Sum
                    },

                    new CampoDeUsuarioDoSap
                    {
                        TableID = TabelaNomePch6,
                        AliasID = "IV_Juros",
                        Descr = "Valor Juros",
                        EditSize = 18,
                        Type = TiposDeCamposDoSap.db_Float,
                        SubType = SubTiposDeCamposDoSap.st_Sum
                    }
                };
                CriarCamposQueNaoExiste(camposDeUsuarios);
            }

            // Ends here when account entry per document is off; the fine and interest fields
            // above, if requested, have already been created.
            if (!parametro.PermitirInformarContaPagamentoDocumento) return;


            // Aliases without a prefix, used for field creation. The searches below receive them
            // with U_ added, the name SAP gives user fields in the table.
            var campoBanco = "IB_Banco";
            var campoAgencia = "IB_Agencia";
            var campoConta = "IB_Conta";

            // Three alpha fields on OPCH: bank and agency of size 10, account of size 15.
            var camposDeUsuario = new List<CampoDeUsuarioDoSap>
            {
                    new CampoDeUsuarioDoSap
                    {
                        TableID = TabelaNomeOPch,
                        AliasID = campoBanco,
                        Descr ="Banco Pagamento",
                        EditSize = 10,
                        Type = TiposDeCamposDoSap.db_Alpha,
                        SubType = SubTiposDeCamposDoSap.st_None
                    },

                    new CampoDeUsuarioDoSap
                    {
                        TableID = TabelaNomeOPch,
                        AliasID = campoAgencia,
                        Descr = "Agência Pagamento",
                        EditSize = 10,
                        Type = TiposDeCamposDoSap.db_Alpha,
                        SubType = SubTiposDeCamposDoSap.st_None
                    },

                    new CampoDeUsuarioDoSap
                    {
                        TableID = TabelaNomeOPch,
                        AliasID = campoConta,
                        Descr = "Conta Pagamento",
                        EditSize = 15,
                        Type = TiposDeCamposDoSap.db_Alpha,
                        SubType = SubTiposDeCamposDoSap.st_None
                    },
            };

            // The fields are created before the searches that refer to them.
            _todosOsCamposDeUsuariosDoSap.Incluir(null, camposDeUsuario.ToArray());

            // Searches follow the chain of dependence: the agency query reads the bank field, and
            // the account query reads both bank and agency.
            CriarConsultaFormatadaBanco($"U_{campoBanco}");
            CriarConsultaFormatadaAgencia($"U_{campoBanco}", $"U_{campoAgencia}");
            CriarConsultaFormatadaConta($"U_{campoBanco}", $"U_{campoAgencia}", $"U_{campoConta}");
        }
        /// <summary>
        /// Registers the bank search on the bank field under category BankPlus, choosing the query
        /// text by connection type.
        /// </summary>
        private void CriarConsultaFormatadaBanco(string campoBanco)
        {
            var query = _tiposDeConexaoComBancoDeDados.IsHana()
                ? QueryBancoHana()
                : QueryBancoSql();

            var consultaFormatadaSap = new ConsultaFormatadaSap
            {
                Categoria = "BankPlus",
                Nome = "Bancos do Parceiro",
                QuerySql = query,
                FormularioIds = _formsIds,
                NomeDoCampo = campoBanco
            };

            _todasAsConsultaFormatadaDoSap.Incluir(consultaFormatadaSap);
        }
        /// <summary>
        /// Same pattern as the bank search; the query is keyed on the bank field and the search is
        /// bound to the agency field.
        /// </summary>
        private void CriarConsultaFormatadaAgencia(string campoBanco, string campoAgencia)
        {
            var query = _tiposDeConexaoComBancoDeDados.IsHana()
                ? QueryAgenciaHana(campoBanco)
                : QueryAgenciaSql(campoBanco);

            var consultaFormatadaSap = new ConsultaFormatadaSap
            {
                Categoria = "BankPlus",
                Nome = "Agencias do Parceiro",
                QuerySql = query,
                FormularioIds = _formsIds,
                NomeDoCampo = campoAgencia
            };

            _todasAsConsultaFormatadaDoSap.Incluir(consultaFormatadaSap);
        }
        /// <summary>
        /// Binds the account search to the account field. Its query needs the names of both earlier
        /// fields to build its placeholders.
        /// </summary>
        private void CriarConsultaFormatadaConta(string campoBanco, string campoAgencia, string campoConta)
        {
            var query = _tiposDeConexaoComBancoDeDados.IsHana()
                ? QueryContaHana(campoBanco, campoAgencia)
                : QueryContaSql(campoBanco, campoAgencia);

            var consultaFormatadaSap = new ConsultaFormatadaSap
            {
                Categoria = "BankPlus",
                Nome = "Contas Bancárias do Parceiro",
                QuerySql = query,
                FormularioIds = _formsIds,
                NomeDoCampo = campoConta
            };

            _todasAsConsultaFormatadaDoSap.Incluir(consultaFormatadaSap);
        }
        /// <summary>
        /// Sends the list as an array to the same Incluir call used for the OPCH fields, with null
        /// as the first argument.
        /// </summary>
        private void CriarCamposQueNaoExiste(List<CampoDeUsuarioDoSap> camosDeUsuario)
        {
            _todosOsCamposDeUsuariosDoSap.Incluir(null, camosDeUsuario.ToArray());
        }
    }
}
