/*
 * Reads a Sicredi CNAB 150 automatic-debit return file into
 * ContaCorrenteCobranca.OcorrenciasCobranca. The base class parses each line with the engine from
 * CrieEngineDeGeracaoDoArquivo. RecordSelector picks each line's type from its first character.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed objects. It copies the header
 * data first and turns each segment F into one occurrence, looking up its code and reasons in the
 * bank tables. Segment B records and trailers are parsed but not used here. Writing a file with
 * this class is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150.Registro;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    public class RetornoBancoSicrediCob150DebitoCc : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoSicrediCob150DebitoCc()
        {
            LayoutBancario = new BancoSicrediCob150DebitoCcLayout();
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clears earlier occurrences so that reading again into the same account replaces the
            // results instead of adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoSicrediCob150SegmentoAHeader)).Cast<BancoSicrediCob150SegmentoAHeader>().FirstOrDefault();
            var detalhe1RetornoList = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoSicrediCob150SegmentoF)).Cast<BancoSicrediCob150SegmentoF>().ToList();

            // With no header, the date, file name and bank are left as they were. Each occurrence
            // then copies whatever Banco already held.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name part of the stored path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoSicrediCob150().OcorrenciaBancarias();

            int posicao = 0;
            var total = detalhe1RetornoList.Count;

            foreach (var detalhe1Retorno in detalhe1RetornoList)
            {
                posicao++;

                // Progress is reported only at every 500th record. For example, 1200 records
                // report at 500 and 1000, and there is no final report at 1200.
                if (posicao % 500 == 0)
                    progresso?.Invoke(posicao, total, $"Realizando a leitura do arquivo, ocorrências lidas {posicao} de {total}");

                // The return code is used twice: the whole code is looked up as the occurrence,
                // and each piece returned by ListaDeStringsPorGroupDe(2) is looked up as a reason
                // inside that occurrence.
                var listaMotivos = detalhe1Retorno.CodigoDeRetorno.ListaDeStringsPorGroupDe(2);

                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);

                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in listaMotivos)
                {
                    var oc = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" piece with no matching reason is dropped. A piece that matches
                    // nothing and is not "00" is still kept, with its raw code and an empty
                    // description.
                    if (oc == null && motivo == "00")
                        continue;

                    var m = new MotivoOcorrencia()
                    {
                        Codigo = oc?.Codigo ?? motivo,
                        Descricao = oc?.Descricao ?? ""
                    };

                    motivos.Add(m);
                }

                var dataDoVencimento =
                    detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");

                // Only occurrences whose table entry has StatusTitulo 4 count as paid. An unknown
                // code gives false.
                var seLiquidado = ocorrenciaBancaria?.StatusTitulo == 4;
                // For records that are not paid, the credit date stays DateTime.MinValue,
                // formatted the same way as a real date.
                var dataCredito = DateTime.MinValue;
                if (seLiquidado)
                {
                    dataCredito = dataDoVencimento;
                }

                var ocorrencia =  new OcorrenciaCobranca()
                {
                    DataOcorrencia = dataDoVencimento.ConverteDataParaString("dd/MM/yyyy"),
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
                    ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
                    Agencia = detalhe1Retorno.AgenciaDebito,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    Pagamento = seLiquidado
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoAHeader), typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoE),
                typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoF),
                typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoZTrailer),
                typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoB));
        }

        /// <summary>
        /// Detail records (F, B) are checked before header and trailer (A, Z). Any line that starts
        /// with another character stops the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaDetalhes(recordString, out var type2))
                return type2;

            if (ValidaHeadersTrailers(recordString, out var type1)) return type1;
            {
                throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" +
                                    recordString + "]");
            }
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoAHeader);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoZTrailer);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("Z");
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("A");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForSegmentoF(recordString))
            {
                type2 = typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoF);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type2 = typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoB);
                return true;
            }

            type2 = null;
            return false;
        }

        private bool SeForSegmentoB(string recordString)
        {
            return recordString.StartsWith("B");
        }

        private bool SeForSegmentoF(string recordString)
        {
            return recordString.StartsWith("F");
        }

        /// <summary>
        /// This class only reads files, so asking it to build a record list always throws.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }
    }
}
