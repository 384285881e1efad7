/*
 * Builds a PIX charge remittance for one account as a list of records for a FileHelpers
 * multi-record engine: one header, one detail per charge document, then one trailer, in that
 * order. Before any detail is built, the whole account is rejected if any document is not PIX. A
 * per-instance counter gives every record its sequence number, so the order of calls in
 * CrieListaDeRegistros fixes the numbering. Interest and fine come from the document's messages
 * aimed at the remittance.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros;
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750
{
    public class RemessaBancoItauCobPix750 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// When the account's remittance action equals this code, detail records leave the document
        /// identifier blank.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        /// <summary>
        /// Shared by header, details and trailer. It starts at 0 for each instance and nothing here
        /// resets it, so a second file from the same instance continues the numbering.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoItauCobPix750()
        {
            LayoutBancario = new BancoItauCobPix750Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                typeof(BancoItauCobPix750Header),
                typeof(BancoItauCobPix750Detalhe1),
                typeof(BancoItauCobPix750Trailer));

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistro = new List<object>();
            // The order sets the sequence numbers. With 3 documents the header gets 1, the details
            // get 2, 3 and 4, and the trailer gets 5.
            AdicioneHeader(listaDeRegistro);
            AdicioneRegistros(listaDeRegistro);
            AdicioneTrailler(listaDeRegistro);
            return listaDeRegistro;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // The header has already been added and numbered at this point, but the exception
            // abandons the whole list.
            var qtdeItens = ContaCorrenteCobranca.DocumentosCobranca.Count(x => x.ModalidadeDeBoleto != ModalidadeDeBoletoEnum.Pix);
            if (qtdeItens > 0)
            {
                throw new Exception("O layout não permite geração de remessas de documentos como modalide diferente de PIX");
            }

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe);
            }
        }

        private BancoItauCobPix750Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The agency keeps only the text before the first hyphen ("1234-5" becomes "1234").
            // Each detail consumes one sequence number. The payer's inscription type goes from
            // string to int and back to string ("2" → 2 → "2"). A DateTime.MinValue discount date
            // is sent as an empty string.
            var result = new BancoItauCobPix750Detalhe1
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ObterContaEmpresa(),
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>().ToString(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                ValorDesconto = documento.ValorDesconto,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ChavePix = documento.ChavePix,
                TipoDeCobranca = "2", // Fixo
                TipoDeConta = ObterTipoDeConta(),
                IdentificadorDocumento = ObterIdentificacaoDocumento(documento),
                DataDesconto = documento.DataLimiteDesconto != DateTime.MinValue
                    ? documento.DataLimiteDesconto.ToString("ddMMyyyy")
                    : string.Empty,
            };
            // Interest and fine are set after the initializer. With no matching message, their
            // fields keep their defaults.
            PreencherJuros(result, documento);
            PreencherMultas(result, documento);

            return result;
        }

        private void PreencherMultas(BancoItauCobPix750Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Only messages sent to both boleto and remittance, or to the remittance alone, count.
            // The first match is used and any later ones are ignored.
            var destinos = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            var multa = documento.Mensagens.FirstOrDefault(
                x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));
            if (multa == null) return;

            registroDetalhe1.DataMulta = multa.Data.ToString("ddMMyyyy");
            registroDetalhe1.ValorMulta = multa.Valor;
        }

        private string ObterIdentificacaoDocumento(DocumentoCobranca documento)
        {
            // For an entry action ("01") the identifier is empty. For any other action, the
            // document's TxIdPix is sent.
            return AcaoRemessaEntradaTitulo == ContaCorrenteCobranca.AcaoRemessa ? string.Empty : documento.TxIdPix;
        }

        private void PreencherJuros(BancoItauCobPix750Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Same destination filter as for fines, applied here to interest messages.
            var destinos = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            var multa = documento.Mensagens.FirstOrDefault(
                x => x.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(x.DestinoEnum));
            if (multa == null) return;

            registroDetalhe1.DataJuros = multa.Data.ToString("ddMMyyyy");
            registroDetalhe1.ValorJuros = multa.Valor;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BancoItauCobPix750Trailer ObterTrailer()
        {
            // This takes the last sequence number, so it equals the record count: with n
            // documents, it is n + 2.
            var trailler = new BancoItauCobPix750Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
            };
            return trailler;
        }

        private BancoItauCobPix750Header ObterRegistroHeaderArquivo()
        {
            // The ISPB is looked up by bank code "341". The header's PIX key is taken from the
            // first document and is null when there are none. The generation date is today's date
            // with no time.
            var header = new BancoItauCobPix750Header
            {
                IspbRecebedor = BancoIspb.ObterPor("341").CodigoIspb,
                Operacao = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "PIX",
                TipoDeServico = "02", // Fixo para remessa
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ObterContaEmpresa(),
                DataGeracao = DateTime.Today,
                ChavePix = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()?.ChavePix,
                TipoDeConta = ObterTipoDeConta(),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            return header;
        }

        private string ObterContaEmpresa()
        {
            // Joins the account number before its hyphen with the check digit after symbol
            // removal. For example, "12345-x" with digit "6" gives "123456".
            return ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0]
                   + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols();
        }

        private string ObterTipoDeConta()
        {
            // A savings account gives "SVGS". Every other account type falls back to "CACC".
            var tipoConta = "CACC";
            if (ContaCorrenteCobranca.ContaCedente.TipoConta == TipoContaBancariaEnum.ContaPoupanca)
            {
                tipoConta = "SVGS";
            }

            return tipoConta;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments before returning, so the first call yields 1.
            var result = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = result;
            return result;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF to "1" and any other value to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
