/*
 * Holds the single general-settings record and the service that reads and writes it. Obter creates
 * a default record when none exists and repairs a card-movement filter of 0 days to 30, saving in
 * both cases. Salvar writes inside a transaction, chooses insert or update by whether Codigo is
 * positive, and creates the error-log table first when database logging is turned on.
 */
namespace MeldeVel.Dominio.ParametroGerais
{
    using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
    using MeldeVel.Dominio.Filiais;
    using MeldeVel.Dominio.Integridade;
    using MeldeVel.Dominio.LogsServicos;
    using LinqToDB.Mapping;

    [Table(Name = "IV_IB_ParametrosGerais")]
    public class ParametroGeral
    {
        [Column("Codigo", IsIdentity = true, IsPrimaryKey = true)]
        public int Codigo { get; set; }

        [Column]
        public bool SalvaLogNoBanco { get; set; }

        [Column]
        public int NrTentativaProcessamentoRetorno { get; set; }

        [Column]
        public bool ExibirSomenteTituloFilialUsuario { get; set; }

        [Column]
        public int DiasParaFiltroDeMovimentosDeCartao { get; set; }

        [Column]
        public bool HabilitarPropriedadeDados { get; set; }

        [Column]
        public bool AjustarDpiNoPdf { get; set; }

        [Column]
        public int OrigemNomeFilial { get; set; }

        /// <summary>
        /// Typed view over the integer column, not mapped itself; reading and writing it only casts
        /// to and from OrigemNomeFilial.
        /// </summary>
        [NotColumn]
        public OrigemNomeFilialEnum OrigemNomeFilialEnum
        {
            get { return (OrigemNomeFilialEnum)this.OrigemNomeFilial; }
            set { this.OrigemNomeFilial = (int)value; }
        }

        [Column]
        public int ConfigTelefoneNoParceiro { get; set; }

        /// <summary>
        /// Same cast-only wrapper over the ConfigTelefoneNoParceiro column.
        /// </summary>
        [NotColumn]
        public ConfiguracaoDeTelefoneNoParceiroEnum ConfigTelefoneNoParceiroEnum
        {
            get { return (ConfiguracaoDeTelefoneNoParceiroEnum)this.ConfigTelefoneNoParceiro; }
            set { this.ConfigTelefoneNoParceiro = (int)value; }
        }

        [Column]
        public bool IgnorarAvisoDeOrcamentoDoSap { get; set; }
    }

    public class ServicoDeParametrosGerais : IServicoDeParametrosGerais
    {
        private readonly ITodosOsParametrosGerais _todosOsParametrosGerais;

        private readonly IControleDeTransacao _controleDeTransacao;

        private readonly ITodosOsLogsServicosErros _todosOsLogsServicosErros;

        public ServicoDeParametrosGerais(ITodosOsParametrosGerais todosOsParametrosGerais, IControleDeTransacao controleDeTransacao, ITodosOsLogsServicosErros todosOsLogsServicosErros)
        {
            this._todosOsParametrosGerais = todosOsParametrosGerais;
            this._controleDeTransacao = controleDeTransacao;
            this._todosOsLogsServicosErros = todosOsLogsServicosErros;
        }

        public ParametroGeral Obter()
        {
            ParametroGeral parametroGeral = _todosOsParametrosGerais.Obter();
            if (parametroGeral == null)
            {
                // New record has Codigo 0, so Salvar inserts it; it is then read back so the
                // returned object carries the identity value the database assigned.
                parametroGeral = new ParametroGeral()
                {
                    ExibirSomenteTituloFilialUsuario = false,
                    NrTentativaProcessamentoRetorno = 0,
                    DiasParaFiltroDeMovimentosDeCartao = 30
                };
                this.Salvar(parametroGeral);
                parametroGeral = _todosOsParametrosGerais.Obter();
            }
            else if (parametroGeral.DiasParaFiltroDeMovimentosDeCartao == 0)
            {
                // Treats 0 days as unset: the value becomes 30 and, since Codigo is positive,
                // Salvar updates the existing row.
                parametroGeral.DiasParaFiltroDeMovimentosDeCartao = 30;
                this.Salvar(parametroGeral);
            }

            return parametroGeral;
        }

        public void Salvar(ParametroGeral parametroGeral)
        {
            using (var tran = this._controleDeTransacao.Crie())
            {
                // The log table is ensured in the same transaction as the settings write that
                // turns database logging on.
                if (parametroGeral.SalvaLogNoBanco)
                    _todosOsLogsServicosErros.CriarTabelaCasoNecessario();

                if (parametroGeral.Codigo > 0)
                {
                    this._todosOsParametrosGerais.Atualizar(parametroGeral);
                }
                else
                {
                    this._todosOsParametrosGerais.Incluir(parametroGeral);
                }

                // Reached only after every write succeeds; an exception skips Complete.
                tran.Complete();
            }
        }
    }
}
