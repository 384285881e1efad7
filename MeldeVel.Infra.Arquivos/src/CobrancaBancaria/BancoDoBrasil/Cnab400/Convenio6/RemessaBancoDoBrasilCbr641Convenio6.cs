/*
 * Builds a Banco do Brasil CNAB 400 remittance as an ordered list of record objects, which the
 * FileHelpers MultiRecordEngine declared here writes out. The list holds one header, then for each
 * collection document a main detail record followed by optional multa, e-mail and discount
 * records, then one trailer. Every record builder draws its sequence number from the instance's
 * SequencialRegistroArquivo counter when the record is created. Records are added to the list in
 * the order they are built, so each record's number matches its position in the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6
{
    public class RemessaBancoDoBrasilCbr641Convenio6:BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Occurrence codes compared with ContaCorrenteCobranca.AcaoRemessa, which is also copied
        /// into each detail's Ocorrencia.
        /// </summary>
        private const string AcaoRemessaInclusao = "01";
        private const string AcaoRemessaPedidoDeBaixa = "02";
        /// <summary>
        /// Running record counter for the file; it starts at zero for a new instance and is only
        /// advanced by ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoDoBrasilCbr641Convenio6():base()
        {
            LayoutBancario = new BancoDoBrasilCbr641Convenio6Layout();
        }
        /// <summary>
        /// When writing, FileHelpers chooses each record's layout from the object's runtime type,
        /// so every object placed in the list must be one of these six types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(BancoDoBrasilCbr641Convenio6Header),
                typeof(BancoDoBrasilCbr641Convenio6Detalhe1),
                typeof(BancoDoBrasilCbr641Detalhe5Email),
                typeof(BancoDoBrasilCbr641Detalhe5Multa),
                typeof(BancoDoBrasilCbr641Detalhe5Descontos),
                typeof(BancoDoBrasilCbr641Convenio6Trailer)
                
                );
        }
        /// <summary>
        /// The order matters: the header draws number 1, the details draw the following numbers,
        /// and the trailer draws the last one, which equals the total record count.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroDetalhe1 = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroDetalhe1);
        }

        

        /// <summary>
        /// A builder consumes a sequence number only when it returns a record, so skipped optional
        /// records leave no gaps. For example, two documents where only the second has an e-mail
        /// give header 1, detail 2, detail 3, e-mail 4 and trailer 5.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
                var registroDetalhe2OpcionalMulta = ObterRegistroDetalhe2OpcionalMulta(documento);
                if (registroDetalhe2OpcionalMulta != null) listaDeRegistros.Add(registroDetalhe2OpcionalMulta);
                var registroDetalhe5OpcionalEmail = ObterRegistroDetalhe5OpcionalEmail(documento);
                if (registroDetalhe5OpcionalEmail != null) listaDeRegistros.Add(registroDetalhe5OpcionalEmail);
                var registroDetalhe5OpcionalDesconto = ObterRegistroDetalhe5OpcionalDesconto(documento);
                if (registroDetalhe5OpcionalDesconto != null) listaDeRegistros.Add(registroDetalhe5OpcionalDesconto);
            }
        }

        /// <summary>
        /// Returns null, without consuming a sequence number, unless the bank sends the boleto by
        /// e-mail and the payer has a non-empty e-mail address.
        /// </summary>
        private BancoDoBrasilCbr641Detalhe5Email ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
            if (!documento.BancoEnviaBoletoPorEmail) return null;
            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail)) return null;
            var registroDetalhe1 = new BancoDoBrasilCbr641Detalhe5Email
            {
                EmailPagador = documento.Sacado.EnderecoDeEmail,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return registroDetalhe1;
        }

        /// <summary>
        /// Uses only Multa messages whose destination is BoletoERemessa or Remessa. With no such
        /// message, the record carries only DiasParaRecebimento and is emitted only when
        /// DiasParaBaixaDevolucao is above zero. For example, 30 days becomes "030".
        /// </summary>
        private BancoDoBrasilCbr641Detalhe5Multa ObterRegistroDetalhe2OpcionalMulta(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            
            var registroDetalhe1 = new BancoDoBrasilCbr641Detalhe5Multa {  };
            var listaDeMensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList() ;

            if (documento.DiasParaBaixaDevolucao > 0 || listaDeMensagens.Count > 0)
            {
                if (documento.DiasParaBaixaDevolucao > 0) registroDetalhe1.DiasParaRecebimento = documento.DiasParaBaixaDevolucao.ToString("000");
            }
            if (listaDeMensagens.Count == 0)
            {
                if (documento.DiasParaBaixaDevolucao <= 0) return null;
                registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
                return registroDetalhe1;
            }
            // The list is already limited to Multa messages, so this takes its first entry.
            var mensagem = listaDeMensagens.FirstOrDefault(m=>m.TipoEnum==TipoMensagemEnum.Multa);
            // A multa message whose Valor is zero makes the method return null, so any days value
            // set above is not emitted either.
            if (mensagem == null || mensagem.Valor==0) return null;

            // CodigoInstrucao is compared as text with the integer value of
            // TipoMultaEnum.ValorFixo. A matching code sends Valor, and any other code sends
            // Percentual.
            var valorMulta = mensagem.CodigoInstrucao == TipoMultaEnum.ValorFixo.To<int>().ToString() ? mensagem.Valor : mensagem.Percentual;

            registroDetalhe1.CodigoDaMulta = mensagem.CodigoInstrucao;
            registroDetalhe1.DataInicioMulta = mensagem.Data;
            registroDetalhe1.ValorDaMulta = valorMulta;
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            return registroDetalhe1;
        }

        /// <summary>
        /// Takes the Desconto messages for the two remittance destinations and skips the first one.
        /// The second message fills the second-discount fields and the third fills the
        /// third-discount fields, and any further messages are ignored. With one message or none
        /// the method returns null before consuming a sequence number. With exactly two, only the
        /// second-discount fields are set.
        /// </summary>
        private BancoDoBrasilCbr641Detalhe5Descontos ObterRegistroDetalhe5OpcionalDesconto(DocumentoCobranca documento)
        {
            //mensagens para serem trabalhadas pelo BB: 1,2 e 3
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            
            var listaMensagens = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList(); //pula o primeiro devido ser racertado com o detalhe1
            if (!listaMensagens.Any()) return null;

            var registroDetalhe2 = new BancoDoBrasilCbr641Detalhe5Descontos()
            {
               
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };


            var mensagemDesconto2 = listaMensagens.FirstOrDefault();
            if (mensagemDesconto2 != null)
            {
                // Discount limit dates use the six-digit day, month, year format.
                registroDetalhe2.DataLimiteSegundoDesconto = mensagemDesconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorSegundoDesconto += mensagemDesconto2.Valor;
            }

            var mensagemDesconto3 = listaMensagens.Skip(1).FirstOrDefault();
            if (mensagemDesconto3 != null)
            {
                registroDetalhe2.DataLimiteTerceiroDesconto = mensagemDesconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorTerceiroDesconto = mensagemDesconto3.Valor;
            }
            return registroDetalhe2;
        }

        /// <summary>
        /// Builds the main detail record. The sequence number is drawn inside the initializer,
        /// right after the preceding record's number.
        /// </summary>
        private BancoDoBrasilCbr641Convenio6Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // An agency stored as "1234-5" gives Agencia "1234" and AgenciaDigito "5". Without a
            // hyphen, the digit comes from DigitoVerificadorDaAgencia with symbols removed.
            var numeroDaAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            var digitoVerificadorDaAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Contains("-") ? ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[1] : ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols();
            var registroDetalhe1 = new BancoDoBrasilCbr641Convenio6Detalhe1()
            {
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = numeroDaAgencia,
                AgenciaDigito = digitoVerificadorDaAgencia,
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Aceite = documento.Aceito,
                Carteira = documento.Carteira,
                TipoCobranca = ObterTipoDeCarteira(documento),
                Instrucao1 = documento.CodigoInstrucao1 ?? "",
                Instrucao2 = documento.CodigoInstrucao2 ?? "",
                SeuNumero = documento.NumeroControle,
                NossoNumero = documento.NossoNumero.NoSimbols(),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.NoSimbols(),
                NomeSacado = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                EnderecoSacado = ObterEnderecoDoSacado(documento).ToUpper(),
                BairroSacado = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                CepSacado = documento.Sacado.Cep.NoAccents().NoSimbols(),
                CidadeSacado = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                UfSacado = documento.Sacado.Uf.NoAccents().NoSimbols().ToUpper(),
                DataLimiteDesconto = ObterDataLimitePorDiaDeAtecipacao(documento),
                ValorDesconto = ObterValorDesconto(documento),
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroConvenio = ContaCorrenteCobranca.CodigoConvenio,
                ValorAbatimento = documento.ValorAbatimento,
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                VariacaoCarteira = ContaCorrenteCobranca.OutrasInformacoes1??"0"
            };

            
            // On an inclusion ("01") where the bank generates the nosso número or emits the
            // boleto, the number is sent as "00".
            if ((documento.BancoGeraNossoNumero || documento.BancoEmiteBoleto)  && ContaCorrenteCobranca.AcaoRemessa==AcaoRemessaInclusao)
            {
                registroDetalhe1.NossoNumero = 0m.ToString("00"); ;
            }


            // These steps run in a fixed order and later steps can overwrite earlier ones.
            // PreencherProtesto sets Instrucao1 to "06" whenever a protest message exists,
            // replacing any "62" set by PreencherJuros. PreencherBaixaDevolucao fills Instrucao2
            // only if it is still empty.
            PreencherJuros(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherBaixaDevolucao(registroDetalhe1, documento);

            // For a pedido de baixa ("02"), the record always ends with an empty Instrucao1 and
            // Instrucao2 set to "44", whatever the steps above wrote.
            if (registroDetalhe1.Ocorrencia != AcaoRemessaPedidoDeBaixa) return registroDetalhe1;
            registroDetalhe1.Instrucao1 = string.Empty;
            registroDetalhe1.Instrucao2 = "44";

            return registroDetalhe1;
        }

        private void PreencherBaixaDevolucao(BancoDoBrasilCbr641Convenio6Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Acts only on a "02" action where the document's CodigoBaixaDevolucao is not
            // NaoInformado. Code 1 maps to "42" and any other code maps to "46".
            if (!ContaCorrenteCobranca.AcaoRemessa.Equals(AcaoRemessaPedidoDeBaixa) || documento.CodigoBaixaDevolucao == CodigoDeBaixaNoRetornoEnum.NaoInformado.To<int>()) return;
            if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2))
                registroDetalhe1.Instrucao2 = documento.CodigoBaixaDevolucao == 1 ? "42" : "46";
        }

        /// <summary>
        /// Uses the first Protesto message sent to the remittance. When one exists, Instrucao1
        /// becomes "06" and the protest days are written with plain ToString, without zero padding.
        /// </summary>
        private void PreencherProtesto(BancoDoBrasilCbr641Convenio6Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto == null)
            {
                // Without a protest message, occurrence "61" gets Instrucao1 "63", and other
                // occurrences are left untouched.
                if (registroDetalhe1.Ocorrencia == "61")
                {
                    registroDetalhe1.Instrucao1 = "63"; //Cancela protesto 
                }
                return;
            }

            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.NumeroDiaProtesto = documento.DiasProtesto.ToString();
        }

        /// <summary>
        /// Joins type, street, number and complement with fixed separators and trims only the outer
        /// spaces. An empty complement therefore leaves a trailing " -", as in "RUA X, 10 -".
        /// </summary>
        private static string ObterEnderecoDoSacado(DocumentoCobranca documento)
        {
            return (documento.Sacado.TipoDeEndereco.NoAccents() + " " +
                    documento.Sacado.Endereco.NoAccents() + ", " +
                    documento.Sacado.NumeroDoEndereco.NoAccents() + " - " +
                    documento.Sacado.ComplementoDoEndereco.NoAccents()).Trim();
        }

        /// <summary>
        /// Matches the first message of any type or destination whose CodigoInstrucao converts to
        /// the DescontoValorPorDiaCorrido value, and uses its Valor. If no message matches, the
        /// document's own ValorDesconto is used.
        /// </summary>
        private decimal ObterValorDesconto(DocumentoCobranca documento)
        {
            var mensagemDesconto = documento.Mensagens.FirstOrDefault(c => c.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());
            return mensagemDesconto != null ? mensagemDesconto.Valor : documento.ValorDesconto; ;
        }

        /// <summary>
        /// Uses the same message match as ObterValorDesconto. A match gives "777777", built by
        /// padding an empty string to six '7' characters. Otherwise the due date in ddMMyy format
        /// is returned when ValorDesconto is positive, and an empty string when it is not.
        /// </summary>
        private string ObterDataLimitePorDiaDeAtecipacao(DocumentoCobranca documento)
        {
            var mensagemDesconto = documento.Mensagens.FirstOrDefault(c => c.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());
            if (mensagemDesconto == null) return documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            return string.Empty.PadLeft(6, '7');
        }

        /// <summary>
        /// Does nothing without a Juros message for the remittance destinations. For occurrence
        /// "61", instruction "62" goes into Instrucao1 when that field is empty or "61", or else
        /// into Instrucao2 if it is empty. The daily interest value is set for any occurrence.
        /// </summary>
        private void PreencherJuros(BancoDoBrasilCbr641Convenio6Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros == null) return;

            if (registroDetalhe1.Ocorrencia == "61")
            {
                if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1) || registroDetalhe1.Instrucao1 == "61")
                {
                    registroDetalhe1.Instrucao1 = "62"; // cobra juros.
                }
                 else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2))
                {
                    registroDetalhe1.Instrucao2 = "62"; // cobra juros.
                }
            }
            registroDetalhe1.ValorJurosDiaAtraso = mensagemJuros.Valor;
        }

        /// <summary>
        /// Returns an empty code for Normal modality or for a carteira other than "11" or "17".
        /// Otherwise Descontado gives "04DSC", Vinculado gives "02VIN", and any other modality
        /// gives an empty code.
        /// </summary>
        private string ObterTipoDeCarteira(DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.ModalidadeDeCobranca == ModalidadeDeBoletoEnum.Normal) return string.Empty;
            var carteiras = new List<string> { "11", "17" };
            
            if (!carteiras.Contains(documento.Carteira)) return string.Empty;
            
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            { 
                case ModalidadeDeBoletoEnum.Descontado:
                    return "04DSC";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "02VIN";
            }
            return string.Empty;

        }


        /// <summary>
        /// Skips the step when there is no guarantor name. With an uninformed inscription type,
        /// only the name is sent, accent-free and upper-case.
        /// </summary>
        private void PreencherSacadorAvalista(BancoDoBrasilCbr641Convenio6Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            if (string.IsNullOrEmpty(documento.SacadorAvalista.Nome)) return;
            if (documento.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.NaoInformado)
            {
                registroDetalhe1.MesagemSacadorAvalista = documento.SacadorAvalista.Nome.NoAccents().ToUpper();
                registroDetalhe1.IndicativoSacadorAvalista = "A";// Indica Campo Preenchido.
                return;
            }

            if (documento.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf)
            {
                registroDetalhe1.IndicativoSacadorAvalista = "A";
                // The name is padded or cut to 25 characters. Adding " CPF" and an 11-digit CPF
                // gives 25 + 4 + 11 = 40 characters.
                var s = documento.SacadorAvalista.Nome.PadRight(25, ' ').Substring(0, 25);
                s = s + " CPF" + documento.SacadorAvalista.CnpjCpf.NoSimbols();
                registroDetalhe1.MesagemSacadorAvalista = s.NoAccents().ToUpper();
                return;
            }

            // Any inscription type other than NaoInformado or Cpf is written as CNPJ. The name is
            // cut to 21 characters, so 21 + 5 for " CNPJ" + 14 digits again gives 40 characters.
            registroDetalhe1.IndicativoSacadorAvalista = "A"; // Indica Campo Preenchido.
            var s2 = documento.SacadorAvalista.Nome.PadRight(21, ' ').Substring(0, 21);
            s2 = s2 + " CNPJ" + documento.SacadorAvalista.CnpjCpf.NoSimbols();
            registroDetalhe1.MesagemSacadorAvalista = s2.NoAccents().ToUpper();

        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// Built last, so its sequence number equals the total number of records in the list.
        /// </summary>
        private BancoDoBrasilCbr641Convenio6Trailer ObterTrailer()
        {
            var registroTrailer = new BancoDoBrasilCbr641Convenio6Trailer()
            {
                SequencialRegistro = ObterSequencialRegistroNoArquivo().To<string>()

            };
            return registroTrailer;
        }

        /// <summary>
        /// Called first on a new instance, so the header takes sequence number 1. Operacao and
        /// TipoDeServico both come from the integer value of EnumTipoDeArquivo.Remessa, with
        /// TipoDeServico padded to two digits.
        /// </summary>
        private BancoDoBrasilCbr641Convenio6Header ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoDoBrasilCbr641Convenio6Header();

            registroHeader.Banco = "001";
            registroHeader.Operacao = Arquivos.EnumTipoDeArquivo.Remessa.To<int>();
            registroHeader.TipoDeServico = Arquivos.EnumTipoDeArquivo.Remessa.To<int>().ToString("00");
            registroHeader.LiteralRetorno = "REMESSA";
            registroHeader.LiteralServico = "COBRANCA";
            registroHeader.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            // Unlike the detail record, the header always takes the agency digit from
            // DigitoVerificadorDaAgencia and never from a hyphen in NumeroDaAgencia.
            registroHeader.AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols();
            registroHeader.Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroHeader.ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols();

            // Uses the local date at the time the list is built.
            registroHeader.DataGeracao = DateTime.Today;
            registroHeader.NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper();
            registroHeader.NomeDoBanco = "BANCO DO BRASIL S.A";
            registroHeader.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroHeader.NumeroRetorno = ContaCorrenteCobranca.NumeroRemessa.ToString();
            registroHeader.NumeroConvenio = ContaCorrenteCobranca.CodigoConvenio;
            return registroHeader;
        }



        /// <summary>
        /// Pre-increments the counter, so the first call returns 1. Each call permanently consumes
        /// a number on this instance.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var numero = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = numero;
            return numero;
        }


        /// <summary>
        /// Cnpj maps to "2", Cpf maps to "1", and any other value, including NaoInformado, maps to
        /// "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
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
