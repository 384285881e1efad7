/*
 * Reads a CNAB 400 return file into the ContaCorrenteCobranca inherited from
 * BaseLeitorDeArquivosCobranca. The FileHelpers engine passes every line to RecordSelector, which
 * uses the line's prefix and bank code to choose the Cnab400 retorno header, type-1 detail or
 * trailer class, and throws on any line it cannot classify.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then hands the parsed records to
 * PreencheListaDeRegistro. That method copies header data onto the account and turns each detail
 * into an OcorrenciaCobranca, looking up occurrence and motive descriptions in
 * TabelasDoBancoBradescoCob400 and deciding whether the detail counts as a payment.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

using ConvertExtentions = MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN
{
    public class RetornoBancoBradescoCob400Pine : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Pine()
        {
            // Only the layout is set here; the record classes used for parsing come from
            // CrieEngineDeGeracaoDoArquivo.
            LayoutBancario = new BancoBradescoCob400LayoutPine();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector must return one of these three registered types, because the engine
            // can only build records of types it was given.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetorno),
                typeof(BancoBradescoCob400Detalhe1Retorno),
                typeof(BancoBradescoCob400TrailerRetorno));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer checks run first, and a line reaches the detail check only when
            // neither matches; a line matching nothing throws with its own text, so one unexpected
            // line stops the whole read.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForDetalhe1(recordString))
            {
                type = typeof(BancoBradescoCob400Detalhe1Retorno);
                return true;
            }

            type = null;
            return false;
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must start with "0", the integer value of EnumTipoDeArquivo.Retorno and the
            // literal RETORNO, and must hold "237" at zero-based offsets 76–78; because of &&,
            // Substring runs only after the prefix matches, and the line then needs at least 79
            // characters.
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // After the "9" plus Retorno-value prefix matches, "237" must appear at zero-based
            // offset 4, so the line must be at least seven characters long.
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only lines starting with "101" or "102" count as type-1 details; any other line
            // starting with "1" falls through to the exception in RecordSelector.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Cleared first because ContaCorrenteCobranca is shared inherited state, so reading
            // again replaces the earlier occurrences instead of adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Records are filtered by exact runtime type, and only the first header is used; with
            // no header, the account keeps whatever date, name and bank it already had.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetorno)).Cast<BancoBradescoCob400HeaderRetorno>().FirstOrDefault();

            var detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1Retorno)).Cast<BancoBradescoCob400Detalhe1Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Removes any directory from the stored name, so "entrada/retorno.ret" becomes
                // "retorno.ret".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var i = 0;
            var total = detalhes.Count;

            foreach (var detalhe1Retorno in detalhes)
            {
                i++;
                // Progress is reported only on every 500th detail, so 1,234 details give calls at
                // 500 and 1,000 and none for the last 234; a null progresso is skipped.
                if (i % 500 == 0) // a cada 500 atualiza a tela
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}";
                    progresso?.Invoke(i, total, msg);
                }

                var listaDeMotivosDeOcorrencia = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // An occurrence code missing from the table leaves ocorrencia null, so each motive
                // below keeps its raw code with an empty description, and the Baixado check
                // further down cannot match.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosOcorrencia = new System.Collections.Generic.List<MotivoOcorrencia>();
                foreach (var motivo in listaDeMotivosDeOcorrencia)
                {
                    var motivoReal = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // Only "00" is dropped, and only when the occurrence's table has no "00"
                    // motive; any other unknown code is kept with its raw code and an empty
                    // description.
                    if (motivoReal == null && motivo == "00")
                        continue;

                    var motivodto = new MotivoOcorrencia
                    {
                        Codigo = motivoReal?.Codigo ?? motivo,
                        Descricao = motivoReal?.Descricao ?? ""
                    };
                    motivosOcorrencia.Add(motivodto);
                }
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail is a payment when its credit date converts to something other than
                // DateTime.MinValue and its credit value is positive.
                var ehPagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // Handles a positive credit value without a usable credit date: if the
                // occurrence's status is Baixado, the occurrence date is used as the credit date
                // and the detail becomes a payment. For example, a credit of 150.00 on a Baixado
                // occurrence is flagged as paid on its occurrence date.
                if (!ehPagamento && ocorrencia?.StatusTitulo == ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado) && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    ehPagamento = true;
                }

                // NumeroControle strips leading zeros and then surrounding spaces from SeuNumero,
                // so "0001234   " becomes "1234", an all-zero value becomes empty and null stays
                // null; both dates are stored as dd/MM/yyyy strings.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart(new[] { '0' }).Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = ehPagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills and returns the same inherited ContaCorrenteCobranca instance, so each call
            // replaces the occurrences that a caller received from the previous call.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
