/*
 * Serves report layouts for renegotiations in two ways: as editable previews and as stored
 * records. For a preview, a test renegotiation for the local company is converted into report rows
 * and handed to the printing service. The printing service opens the layout editor on those rows
 * and returns the edited layout as a stream. The other methods pass layout records straight to the
 * repository, and removal and saving are validated first. The local company is read once, in the
 * constructor, and reused by every preview, including its name, e-mail and test data.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios
{

    public class ServicoRenegociacaoLayoutRelatorio : IServicoRenegociacaoLayoutRelatorio
    {
        private readonly ITodasAsRenegociacaoLayoutRelatorio _todasAsRenegociacaoLayoutRelatorio;
        private readonly IValidator<RenegociacaoLayoutRelatorio> _validatorLayoutRelatorio;
        private readonly IImpressaoDeRelatorioRenegociacao _impressaoDeRelatorioRenegociacao;
        private readonly IServicoRenegociacao _servicoRenegociacao;
        /// <summary>
        /// First company returned by the company service at construction time; null when there is
        /// none, which the mapping turns into empty strings.
        /// </summary>
        private readonly EmpresaLocal _empresaLocal;

        public ServicoRenegociacaoLayoutRelatorio(ITodasAsRenegociacaoLayoutRelatorio todasAsRenegociacaoLayoutRelatorio,
            IValidator<RenegociacaoLayoutRelatorio> validatorLayoutRelatorio,
            IImpressaoDeRelatorioRenegociacao impressaoDeRelatorioRenegociacao,
            IServicoRenegociacao servicoRenegociacao,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal)
        {
            _todasAsRenegociacaoLayoutRelatorio = todasAsRenegociacaoLayoutRelatorio;
            _validatorLayoutRelatorio = validatorLayoutRelatorio;
            _impressaoDeRelatorioRenegociacao = impressaoDeRelatorioRenegociacao;
            _servicoRenegociacao = servicoRenegociacao;

            // Taken once here, so company changes made after this service is built are not seen by
            // later previews.
            _empresaLocal = servicoDeEmpresaLocal.ObterTodas().FirstOrDefault();
        }

        /// <summary>
        /// Gets a sample renegotiation for the local company, wraps it in a one-item list and maps
        /// it to report rows. The editor then opens nomeFormatoRelatorio over those rows, starting
        /// from formato when given. renegociacaoParametro only supplies the logo, and it may be
        /// null.
        /// </summary>
        public MemoryStream EditarLayoutRelatorio(RenegociacaoParametro renegociacaoParametro, string nomeFormatoRelatorio, MemoryStream formato = null)
        {
            Renegociacao renegociacao = _servicoRenegociacao.ObterRenegociacaoParaTeste(_empresaLocal);
            List<RelatorioRenegociacao> relatorios = ObterRenegociacaoReletorioTeste(new List<Renegociacao>() { renegociacao }, renegociacaoParametro);

            return _impressaoDeRelatorioRenegociacao.EditarLayoutRelatorio(relatorios, nomeFormatoRelatorio, formato);
        }

        /// <summary>
        /// Copies each renegotiation field for field into a report row, and copies each
        /// renegotiated installment in the same way. The partner CNPJ/CPF is a fixed masked
        /// placeholder, not the partner's real document. For installments whose TipoDocumento
        /// equals LancamentoContabilManual, SerialDaNf shows DocumentoId instead of the invoice
        /// serial.
        /// </summary>
        private List<RelatorioRenegociacao> ObterRenegociacaoReletorioTeste(List<Renegociacao> renegociacoes, RenegociacaoParametro renegociacaoParametro)
        {
            // Only proposals whose RenegociacaoId matches the renegotiation's Codigo are kept.
            // Logo height and width fall back to the Constantes 100 values when there is no
            // parameter, and the logo name and content fall back to an empty string and an empty
            // array.
            return renegociacoes.Select(r => new RelatorioRenegociacao
            {
                Codigo = r.Codigo,
                CodigoParceiro = r.CodigoParceiro,
                CnpjCpfParceiro = "99.999.999/9999-99",
                CodigoContaAReceber = r.CodigoContaAReceber,
                Comentario = r.Comentario,
                Data = r.Data,
                DataVencimentoProposta = r.DataVencimentoProposta,
                DocumentoId = r.DocumentoId,
                EmpresaId = r.EmpresaId,
                NomeDaEmpresa = _empresaLocal?.NomeDaEmpresa ?? string.Empty,
                EmailEmpresa = _empresaLocal?.Email ?? string.Empty,
                FilialId = r.FilialId,
                FormaDePagamento = r.FormaDePagamento,
                FormaDePagamentoProposta = r.FormaDePagamentoProposta,
                NomeParceiro = r.NomeParceiro,
                Observacao = r.Observacao,
                PercentualDesconto = r.PercentualDesconto,
                PercentualJuros = r.PercentualJuros,
                ParcelaRenegociadas = r.ParcelaRenegociadas.Select(p =>
                new RelatorioRenegociacaoParcela
                {
                    ParcelaId = p.ParcelaId,
                    PercentualJuros = p.PercentualJuros,
                    SerialDaNf = p.TipoDocumento == BoletosCobranca.TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual.To<int>() ? p.DocumentoId : p.SerialDaNf,
                    PercentualDesconto = p.PercentualDesconto,
                    QuantidadeDiasAtraso = p.QuantidadeDiasAtraso,
                    PercentualMulta = p.PercentualMulta,
                    ValorDesconto = p.ValorDesconto,
                    PercentualTaxa = p.PercentualTaxa,
                    ValorImpostoRetido = p.ValorImpostoRetido,
                    ValorJuros = p.ValorJuros,
                    DataDocumento = p.DataDocumento,
                    TipoDocumento = p.TipoDocumento,
                    ValorMulta = p.ValorMulta,
                    ValorParcela = p.ValorParcela,
                    ValorTaxa = p.ValorTaxa,
                    ValorTotal = p.ValorTotal,
                    ValorTotalParcela = p.ValorTotalParcela,
                    DataVencimento = p.DataVencimento,
                    CodigoParceiro = p.CodigoParceiro,
                    NomeParceiro = p.NomeParceiro,
                    FormaDePagamento = p.FormaDePagamento,
                    LinhaDigitavel = p.LinhaDigitavel,
                    NossoNumero = p.NossoNumero,
                    DocumentoId = p.DocumentoId,
                    Codigo = p.Codigo,
                    EmpresaId = p.EmpresaId,
                    ContratoId = p.ContratoId,
                    FilialId = p.FilialId
                }
                ).ToList(),
                PercentualMulta = r.PercentualMulta,
                PercentualTaxa = r.PercentualTaxa,
                Propostas = r.Propostas.Where(c => c.RenegociacaoId == r.Codigo).Select(p =>
                new RelatorioRenegociacaoProposta
                {
                    ParcelaId = p.ParcelaId,
                    DataVencimento = p.DataVencimento,
                    ParcelaDesc = p.ParcelaDesc,
                    ValorParcela = p.ValorParcela
                }).ToList(),
                ReconciliacaoId = r.ReconciliacaoId,
                QuantidadeParcela = r.QuantidadeParcela,
                ValorTotalDesconto = r.ValorTotalDesconto,
                ValorTotalJuros = r.ValorTotalJuros,
                ValorTotalMulta = r.ValorTotalMulta,
                ValorTotalParcelas = r.ValorTotalParcelas,
                ValorTotalRenegociado = r.ValorTotalRenegociado,
                ValorTotalTaxa = r.ValorTotalTaxa,
                LogoEmpresa = new Infra.Arquivos.CobrancaBancaria.Imagem
                {
                    Altura = renegociacaoParametro?.LogoAltura ?? RelatorioRenegociacao.Constantes.Altura100,
                    Largura = renegociacaoParametro?.LogoLargura ?? RelatorioRenegociacao.Constantes.Largura100,
                    Arquivo = renegociacaoParametro?.LogoEmpresa?.Nome ?? string.Empty,
                    Conteudo = renegociacaoParametro?.LogoEmpresa?.Conteudo ?? new byte[0]
                }
            }).ToList();
        }

        public RenegociacaoLayoutRelatorio ObterPor(int codigo)
        {
            return _todasAsRenegociacaoLayoutRelatorio.ObterPor(codigo);
        }

        public List<RenegociacaoLayoutRelatorio> ObterTodos()
        {
            return _todasAsRenegociacaoLayoutRelatorio.ObterTodas();
        }

        public void RemoverPor(RenegociacaoLayoutRelatorio renegociacaoLayoutRelatorio)
        {
            // Validation runs before the repository call, so a layout that fails it is not
            // removed.
            _validatorLayoutRelatorio.ValidParaRemover(renegociacaoLayoutRelatorio);
            _todasAsRenegociacaoLayoutRelatorio.RemoverPor(renegociacaoLayoutRelatorio);
        }

        public void SalvarLayout(RenegociacaoLayoutRelatorio renegociacaoLayoutRelatorio)
        {
            // Validation happens first. Then a Codigo of zero or less means a new record, and the
            // id returned by Incluir is written back onto the object. Any positive Codigo is
            // updated in place.
            _validatorLayoutRelatorio.ValideParaInclusaoOuAtualizacao(renegociacaoLayoutRelatorio);
            if (renegociacaoLayoutRelatorio.Codigo <= 0)
                renegociacaoLayoutRelatorio.Codigo = _todasAsRenegociacaoLayoutRelatorio.Incluir(renegociacaoLayoutRelatorio);
            else
                _todasAsRenegociacaoLayoutRelatorio.Atualizar(renegociacaoLayoutRelatorio);
        }

    }
}
