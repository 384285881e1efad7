/*
 * Reads a Santander CNAB 400 return file into charge occurrences. A FileHelpers MultiRecordEngine
 * parses each line, and RecordSelector picks the header, type-1 detail, Y02 detail or trailer
 * record type from the line's prefix. The overridden conversion hook first numbers the detail
 * records in file order. It then copies header data into the shared ContaCorrenteCobranca. Finally
 * it builds one OcorrenciaCobranca per type-1 detail, adding reason descriptions from the CNAB 240
 * occurrence table and Pix data from the Y02 record that follows that detail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400
{
    public class RetornoBancoSantanderCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// The occurrence code that sets CancelarAbatimento on the built occurrence when
        /// detalhe1.Ocorrencia equals it.
        /// </summary>
        const string CodigoCancelarAbatimento = "13";

        public RetornoBancoSantanderCob400()
        {
            LayoutBancario = new BancoSantanderCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoSantanderCob400HeaderRetorno),
                typeof(BancoSantanderCob400Detalhe1Retorno),
                typeof(BancoSantanderCob400DetalheY02Retorno),
                typeof(BancoSantanderCob400TrailerRetorno));
        }

        /// <summary>
        /// The engine calls this for every line. Header and trailer checks run before detail
        /// checks. Any line that matches none of them, a blank line included, throws and aborts the
        /// whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSantanderCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoSantanderCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoSantanderCob400Detalhe1Retorno);
                return true;
            }

            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(BancoSantanderCob400DetalheY02Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The header must start with "0", then the integer value of EnumTipoDeArquivo.Retorno,
            // then "RETORNO", and must carry "033" at zero-based positions 76 to 78. The Substring
            // call only runs after the prefix matches, because && short-circuits.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO")
                   && recordString.Substring(76, 3).Equals("033");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The trailer must start with "9" followed by the Retorno value, and must carry "033"
            // at zero-based positions 4 to 6.
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}")
                   && recordString.Substring(4, 3).Equals("033");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Type-1 details are recognised only by the prefixes "101" or "102".
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private static bool SeForSegmentoY(string recordString)
        {
            // Any remaining line starting with "2" is treated as a Y02 record. This cannot overlap
            // the header or trailer checks, which require "0" or "9".
            return recordString.StartsWith("2");
        }

        void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Clears the list first, so reading again with the same instance does not add to
            // earlier results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Sequence numbers must exist before the loop below, because pairing each Y02 with its
            // type-1 detail relies only on Sequencia.
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivo);

            // A missing header leaves DataDoArquivo, NomeArquivo and Banco as they were.
            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob400HeaderRetorno)).Cast<BancoSantanderCob400HeaderRetorno>().FirstOrDefault();
            var listaDetalhes1 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob400Detalhe1Retorno)).Cast<BancoSantanderCob400Detalhe1Retorno>().ToList();
            var listaDetalhes2 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob400DetalheY02Retorno)).Cast<BancoSantanderCob400DetalheY02Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataMovimento.ConverteStringParaData("ddMMyy");
                // Keeps only the file-name part of whatever path NomeArquivo already holds.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoSantander240().OcorrenciaBancarias();

            int conatorAuxParaLiberarPooling = 0;
            // The progress total counts type-1 details only, not every line of the file.
            int qtdLinhasArquivo = listaDetalhes1.Count;
            foreach (var detalhe1 in listaDetalhes1)
            {
                conatorAuxParaLiberarPooling++;

                // Reports every 500 details. For example, 1200 details report at 500 and at 1000,
                // and fewer than 500 report nothing.
                if (conatorAuxParaLiberarPooling % 500 == 0)
                    progresso?.Invoke(conatorAuxParaLiberarPooling, qtdLinhasArquivo, $"Realizando a leitura do arquivo, ocorrências lidas {conatorAuxParaLiberarPooling} de {qtdLinhasArquivo}");
                
                // Sequences rise in list order, so the first detail with a higher sequence is the
                // one immediately after this one. A value of 0 marks this as the last type-1
                // detail.
                BancoSantanderCob400Detalhe1Retorno proximoDetalhe1 = 
                    listaDetalhes1.FirstOrDefault(l => l.Sequencia > detalhe1.Sequencia);
                int sequenciaProximoDetalhe1 = proximoDetalhe1 != null ? proximoDetalhe1.Sequencia : 0;
                
                // The three error fields are joined and split with ListaDeStringsPorGroupDe(3).
                // Each piece is looked up as a reason code of the occurrence.
                var codigoDoErro = detalhe1.CodigoErro1 + detalhe1.CodigoErro2 + detalhe1.CodigoErro3;

                var listaDeMotivos = codigoDoErro.ListaDeStringsPorGroupDe(3);

                // The occurrence table comes from the CNAB 240 tables. If no entry matches, every
                // reason keeps its raw code with an empty description.
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1.Ocorrencia);
                var listaDeMotivosFinal = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // Blank codes with no table match are dropped. Non-blank unknown codes are
                    // still kept, with an empty Descricao.
                    if (ocorrenciaBancariaMotivo == null && string.IsNullOrEmpty(motivo?.Trim()))
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    listaDeMotivosFinal.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // An occurrence counts as paid when the credit date differs from DateTime.MinValue
                // and the credit value is positive.
                var valorPago = dataCredito != DateTime.MinValue && detalhe1.ValorCredito > 0;

                // This is the fallback for an occurrence whose status is Baixado. If it has a
                // positive credit value, the occurrence date becomes the credit date. For example,
                // an empty credit date with ValorCredito 10.00 ends with DataCredito set to
                // DataOcorrencia and Pagamento true. Otherwise a credit date alone, even with zero
                // credit, marks it paid.
                if (!valorPago && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1.ValorCredito > 0)
                {
                    dataCredito = detalhe1.DataOcorrencia;
                    valorPago = true;
                }
                else if (!valorPago && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                    valorPago = true;

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1.NossoNumero,
                    Banco = detalhe1.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1.Ocorrencia,
                    ValorCredito = detalhe1.ValorCredito,
                    Carteira = detalhe1.CodigoCarteira,
                    Agencia = detalhe1.Agencia,
                    ContaBancaria = detalhe1.ContaCobranca,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaDeMotivosFinal,
                    NumeroControle = detalhe1.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1.NumeroDocumento,
                    ValorPago = detalhe1.ValorDoTitulo,
                    ValorMultaPaga = detalhe1.ValorMulta,
                    ValorJurosPago = detalhe1.ValorJurosMora,
                    ValorAbatimento = detalhe1.ValorAbatimento,
                    ValorIof = detalhe1.ValorIof,
                    ValorTaxaCobranca = detalhe1.ValorTarifa,
                    ValorDesconto = detalhe1.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1.ValorOutrosCreditos,
                    Pagamento = valorPago,
                    DataVencimentoTitulo = detalhe1.DataVencimento.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy"),
                    CancelarAbatimento = detalhe1.Ocorrencia.Equals(CodigoCancelarAbatimento),
                };
                
                
                // A Y02 belongs to this detail when its sequence lies strictly between this detail
                // and the next type-1 detail, or after this one if it is the last. For example,
                // with sequences D1=1, Y=2, D1=3, the Y02 at 2 pairs with the first detail. The
                // detail at 3 gets no Pix data unless some Y02 has a sequence above 3.
                var detalheY02 = listaDetalhes2.FirstOrDefault(x => x.Sequencia > detalhe1.Sequencia && (x.Sequencia < sequenciaProximoDetalhe1 || sequenciaProximoDetalhe1 == 0));

                if (detalheY02 != null)
                {
                    // The QR code is built from ChavePix by BolePix. The trimmed key itself is
                    // stored as LinkUrlPix.
                    string qrCode = new BolePix(detalheY02.ChavePix).RetornoQrCode();
                    ocorrenciaCobranca.QrCodePix = qrCode;
                    ocorrenciaCobranca.LinkUrlPix = detalheY02.ChavePix?.Trim();
                    ocorrenciaCobranca.TxIdPix = detalheY02.Txid?.Trim();
                }


                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // One counter is shared by both detail types, so each Y02 falls numerically between
            // its surrounding type-1 details. Header and trailer get no number, and any existing
            // Sequencia is overwritten.
            int sequencia = 1;
            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
            {
                if (registro as BancoSantanderCob400Detalhe1Retorno is { } d1)
                {
                    d1.Sequencia = sequencia;
                    sequencia++;
                    continue;
                }

                if (registro as BancoSantanderCob400DetalheY02Retorno is { } d2)
                {
                    d2.Sequencia = sequencia;
                    sequencia++;
                }
            }
        }

        /// <summary>
        /// This base-class hook fills the shared ContaCorrenteCobranca in place and returns that
        /// same instance.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
