/*
 * Builds the PDF of a credit score report. ObterRelatorioPdf first loads every detail list and the
 * registration data of the given score through the score service, storing them on the score
 * itself. ConverterScoreEmRelatorio then copies the score into a new RelatorioScore, and the
 * repository renders the list of reports to a MemoryStream. The header's consultant document comes
 * from ObterCpfOuCnpjEmpresa, which reads the agreement and then its default branch. The loading
 * must happen before the conversion, because the converter only reads what is already on the
 * score.
 */
using IO = System.IO;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.Filiais;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    /// <summary>
    /// Keeps no per-call state in fields; everything a call builds lives in locals and in the score
    /// it receives.
    /// </summary>
    public class ServicoRelatorioScore : IServicoRelatorioScore
    {
        /// <summary>
        /// Renders the converted report list to PDF.
        /// </summary>
        private readonly ITodosOsRelatoriosScore                   _todosOsRelatoriosScore;
        /// <summary>
        /// Source of the score's detail lists and registration data.
        /// </summary>
        private readonly IServicoAdministracaoCreditoScore         _servicoAdministracaoCreditoScore;
        /// <summary>
        /// Looks up the agreement to find its default branch.
        /// </summary>
        private readonly IServicoDeConvenioAdminCredito            _servicoDeConvenioAdminCredito;
        /// <summary>
        /// Loads the default branch to read its CNPJ or CPF.
        /// </summary>
        private readonly IServicoDeFilial                          _servicoDeFilial;

        public ServicoRelatorioScore(
            ITodosOsRelatoriosScore                      todosOsRelatoriosScore,
            IServicoAdministracaoCreditoScore            servicoAdministracaoCreditoScore,
            IServicoDeConvenioAdminCredito               servicoDeConvenioAdminCredito,
            IServicoDeFilial                             servicoDeFilial
        )
        {
            _todosOsRelatoriosScore          = todosOsRelatoriosScore;
            _servicoAdministracaoCreditoScore = servicoAdministracaoCreditoScore;
            _servicoDeConvenioAdminCredito    = servicoDeConvenioAdminCredito;
            _servicoDeFilial                  = servicoDeFilial;
        }

        /// <summary>
        /// Overwrites the detail lists and Cadastro on the score it receives, so the caller sees
        /// the loaded data after the call.
        /// </summary>
        public IO.MemoryStream ObterRelatorioPdf(AdministracaoCreditoScore score)
        {
            // Always ends up with exactly one report, since the converter adds one RelatorioScore
            // per call.
            var relatoriosScores = new List<RelatorioScore> ();

            // Each load is keyed by the score's Codigo and replaces whatever the property held
            // before. The converter later runs ForEach over each of these lists.
            score.Protestos       = _servicoAdministracaoCreditoScore.ObterProtestos(score.Codigo);
            score.Debitos         = _servicoAdministracaoCreditoScore.ObterDebitos(score.Codigo);
            // Cadastro can come back null; the converter checks for that and skips the section.
            score.Cadastro        = _servicoAdministracaoCreditoScore.ObterCadastro(score.Codigo);
            score.Atividades      = _servicoAdministracaoCreditoScore.ObterAtividade(score.Codigo);
            score.Contatos        = _servicoAdministracaoCreditoScore.ObterContatos(score.Codigo);
            score.Empresas        = _servicoAdministracaoCreditoScore.ObterEmpresas(score.Codigo);
            score.Enderecos       = _servicoAdministracaoCreditoScore.ObterEnderecos(score.Codigo);
            score.Socios          = _servicoAdministracaoCreditoScore.ObterSocios(score.Codigo);
            score.UltimasConsultas = _servicoAdministracaoCreditoScore.ObterUltimasConsultas(score.Codigo);

            // Runs after all the loads above because it reads the lists and Cadastro straight from
            // the score.
            this.ConverterScoreEmRelatorio (score, 
                                            relatoriosScores);

            // The PDF is built from the converted report objects, not from the score itself.
            return _todosOsRelatoriosScore.ObterRelatorioPdf(relatoriosScores);
        }

        /// <summary>
        /// Turns one score into one RelatorioScore and appends it to the given list, returning
        /// nothing. Fields are copied one to one, a few of them renamed. The only values computed
        /// here are the chart label and the consultant document.
        /// </summary>
        private void ConverterScoreEmRelatorio (AdministracaoCreditoScore score,
                                                List<RelatorioScore> relatoriosScores)
        {
            var relatorioScore = new RelatorioScore();

            // A single chart point pairs the risk description with the score points as text; for
            // example, ScorePontos 750 becomes ScoreGraficoY "750".
            var dadosGraficos = new DadosGraficos
            {
                ScoreGraficoX = score.RiscoCreditoDescricao,
                ScoreGraficoY = score.ScorePontos.ToString()
            };
            relatorioScore.DadosGraficos.Add(dadosGraficos);

            // The header mapping renames some fields: ParceiroDocumento goes to CpfCnpj,
            // ScorePontos to ScorePonto, Observacoes to RiscoCreditoObservacao and DataConsulta to
            // DataDaConsulta. Filling CnpjConsultante triggers two service lookups and may yield
            // null.
            var relScoreCabecalho = new RelatorioScoreCabecalho
            {
                ScoreCodigo             = score.Codigo,
                CpfCnpj                 = score.ParceiroDocumento,
                ScorePonto              = score.ScorePontos,
                Classe                  = score.Classe,
                TipoRiscoCredito        = score.TipoRiscoCredito,
                RiscoCreditoDescricao   = score.RiscoCreditoDescricao,
                RiscoCreditoObservacao  = score.Observacoes,
                RendaPresumida          = score.RendaPresumida,        
                ParceiroNome            = score.ParceiroNome,
                DataDaConsulta          = score.DataConsulta,
                Protocolo               = score.Protocolo,
                PessoaFisica            = score.PessoaFisica,
                CnpjConsultante         = this.ObterCpfOuCnpjEmpresa(score.ConvenioId)
            };
            relatorioScore.Cabecalho = relScoreCabecalho;

            // Without registration data the report's Cadastro stays null, since RelatorioScore
            // does not create one.
            if (score.Cadastro != null)
            {
                var relScoreCadastro = new RelatorioScoreCadastro
                {
                    ScoreCodigo       = score.Cadastro.ScoreCodigo,
                    ObitoProvavel     = score.Cadastro.ObitoProvavel,
                    Sexo              = score.Cadastro.Sexo,
                    NaturezaJuridica  = score.Cadastro.NaturezaJuridica,
                    NomeMae           = score.Cadastro.NomeMae,
                    SituacaoCadastral = score.Cadastro.SituacaoCadastral,
                    DataSituacaoCadastral = score.Cadastro.DataSituacaoCadastral,
                    Idade             = score.Cadastro.Idade,
                    DataNascimento    = score.Cadastro.DataNascimento
                };
                relatorioScore.Cadastro = relScoreCadastro;
            }
            
            // Each section loop copies items in source order, so the report keeps the order the
            // score service returned. An empty list adds nothing.
            score.Protestos.ForEach(protesto => {
                var relScoreProtesto = new RelatorioScoreProtesto
                {
                    ScoreCodigo     = protesto.ScoreCodigo,
                    DataDoProtesto  = protesto.Data,
                    UfDoProtesto    = protesto.Uf,
                    CidadeDoProtesto     = protesto.Cidade,
                    CartorioDoProtesto   = protesto.Cartorio,
                    ValorDoProtesto = protesto.Valor
                };
                relatorioScore.Protestos.Add(relScoreProtesto);
            });

            // The source's Valor, Uf and Cidade become ValorDebito, UfCredor and CidadeCredor.
            score.Debitos.ForEach(debito => {
                var relScoreDebito = new RelatorioScoreDebito
                {
                    ScoreCodigo       = debito.ScoreCodigo,
                    Contrato          = debito.Contrato,
                    TipoDebito        = debito.TipoDebito,
                    ValorDebito       = debito.Valor,
                    DataInclusao      = debito.DataInclusao,
                    DataVencimento    = debito.DataVencimento,
                    UfCredor          = debito.Uf,
                    CidadeCredor      = debito.Cidade,
                    Credor            = debito.Credor
                };
                relatorioScore.Debitos.Add(relScoreDebito);
            });

            score.Atividades.ForEach(atividade => {
                var relScoreAtividade = new RelatorioScoreAtividade
                {
                    ScoreCodigo = atividade.ScoreCodigo,
                    Cnae = atividade.Cnae,
                    Principal = atividade.Principal,
                    Descricao = atividade.Descricao,
                    Grupo = atividade.Grupo
                };
                relatorioScore.Atividades.Add(relScoreAtividade);
            });

            // The source's Email lands in the Emails field.
            score.Contatos.ForEach(contato => {
                var relScoreContato = new RelatorioScoreContato
                {
                    ScoreCodigo = contato.ScoreCodigo,
                    Telefone    = contato.Telefone,
                    Emails      = contato.Email,
                    TipoContato = contato.TipoContato,
                    NaoPertube  = contato.NaoPertube,
                    WhatsApp    = contato.WhatsApp
                };
                relatorioScore.Contatos.Add(relScoreContato);
            });

            // The source's DataEntrada becomes DataEmpresa.
            score.Empresas.ForEach(empresa => {
                var relScoreEmpresa = new RelatorioScoreEmpresa
                {
                    ScoreCodigo = empresa.ScoreCodigo,
                    Cnpj = empresa.Cnpj,
                    RazaoSocial = empresa.RazaoSocial,
                    Cargo = empresa.Cargo,
                    DataEmpresa = empresa.DataEntrada
                };
                relatorioScore.Empresas.Add(relScoreEmpresa);
            });

            score.Enderecos.ForEach(endereco => {
                var relScoreEndereco = new RelatorioScoreEndereco
                {
                    ScoreCodigo = endereco.ScoreCodigo,
                    Logradouro = endereco.Logradouro,
                    Numero = endereco.Numero,
                    Complemento = endereco.Complemento,
                    Bairro = endereco.Bairro,
                    Cidade = endereco.Cidade,
                    Uf = endereco.Uf,
                    Cep = endereco.Cep
                };
                relatorioScore.Enderecos.Add(relScoreEndereco);
            });

            // The partner's entry date is copied into DataEntradaSocio.
            score.Socios.ForEach(socio => {
                var relScoreSocio = new RelatorioScoreSocio
                {
                    ScoreCodigo       = socio.ScoreCodigo,
                    Documento         = socio.Documento,
                    NomeOuRazaoSocial = socio.NomeOuRazaoSocial,
                    DataEntradaSocio  = socio.DataEntrada
                };
                relatorioScore.Socios.Add(relScoreSocio);
            });

            score.UltimasConsultas.ForEach(ultConsulta => {
                var relScoreUltConsulta = new RelatorioScoreUltimasConsulta
                {
                    ScoreCodigo    = ultConsulta.ScoreCodigo,
                    DataOcorrencia = ultConsulta.DataOcorrencia,
                    Consultante    = ultConsulta.Consultante
                };
                relatorioScore.UltimasConsultas.Add(relScoreUltConsulta);
            });

            // Added only after every section is filled, so the list never receives a partly built
            // report.
            relatoriosScores.Add(relatorioScore);
        }

        /// <summary>
        /// Returns the document of the agreement's default branch, preferring its CNPJ and falling
        /// back to its CPF. If no branch is flagged as default, no document is returned (null).
        /// </summary>
        private string ObterCpfOuCnpjEmpresa(int convenioId)
        {
            // Loads the agreement by id to reach its list of branches.
            var convenio  = _servicoDeConvenioAdminCredito.ObterPor(convenioId);
            // Takes the first branch flagged FilialPadrao in list order; if several are flagged,
            // the later ones are ignored.
            var filialPadrao = convenio.FiliaisDoConvenio.Where(x => x.FilialPadrao).FirstOrDefault();
            if (filialPadrao == null)
                return null;
            // Only the default branch's code is kept from the agreement; the full branch, with its
            // documents, comes from the branch service.
            var filialId  = filialPadrao.FilialCodigo;
            var filial    = _servicoDeFilial.ObterPor(filialId);
            // An empty or null CNPJ falls back to the CPF. For example, Cnpj "" with a filled Cpf
            // returns the Cpf, while any non-empty Cnpj wins even when a Cpf is present.
            return string.IsNullOrEmpty(filial.Cnpj) ? filial.Cpf : filial.Cnpj;
        }
    }
}
