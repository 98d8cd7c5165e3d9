/*
 * Maps a numeric message ID to Spanish text through one large switch in GetMessageES, a private
 * method of the static partial class MSLanguageProvider. A matched case returns its literal at
 * once. An unmatched ID falls through to the caller-supplied MessageText, which is wrapped in
 * square brackets when the shared mblnMostrarMarca flag is set. Many literals are composite format
 * strings with {n} items, or carry HTML markup or entities, so whoever uses them must supply
 * matching arguments and render them in the right context. The method keeps no state of its own,
 * and the order of the case labels has no effect on the result.
 */
using System;
using System.Threading.Tasks;

namespace EnvioMail.Language
{
    public static partial class MSLanguageProvider
    {
        /// <summary>
        /// Matches MessageID only against exact integer labels; there is no range logic. ID 10003,
        /// between the labels 10002 and 10005, matches nothing and reaches the fallback at the end.
        /// MessageText is read only on that fallback path, so for any matched ID its value,
        /// including null, has no effect. Zero, negative and very large IDs behave like any other
        /// unlisted number. Because the method is private, only code inside MSLanguageProvider can
        /// call it.
        /// </summary>
        private static string GetMessageES(int MessageID, string MessageText)
        {
            // Case labels in a C# switch must be distinct constants, so adding a label that
            // already exists here breaks the build. The labels are not sorted everywhere, and that
            // does not affect which case is chosen. Each case block ends in a return, so no case
            // falls into another and no break is needed. Any ID without a label leaves the switch
            // and continues to the flag check after it.
            switch (MessageID)
            {
                // ID 720 sits far below the rest of the labels, which start at 10002. It is
                // matched like any other label and returns its literal without reading
                // MessageText.
                case 720: //new pass
                    {
                        return "Nueva contraseña";
                    }
                // The same Spanish word is returned by separate entries, here and under 28224.
                // Editing the wording of one does not change the other, so a wording change must
                // be repeated in every entry that holds it.
                case 10002: //Third
                    {
                        return "Tercero";
                    }
                // This literal is returned again under 11032. Both are independent entries, and
                // each must be kept in step by hand if the wording changes.
                case 10005: //User
                    {
                        return "Usuario";
                    }
                case 10008: //Phone
                    {
                        return "Teléfono";
                    }
                case 10024: //Enable document
                    {
                        return "Habilitar documento";
                    }
                // The literal ends with the composite format item {0}. Passed to string.Format
                // with one argument, for example "timeout", it yields "La operación no pudo
                // completarse: timeout". Formatting it with no arguments throws FormatException.
                // Used without formatting, the text keeps a literal {0}.
                case 10027: //The operation cannot be completed.
                    {
                        return "La operación no pudo completarse: {0}";
                    }
                // The spaces after the trailing comment on this label lie outside any string and
                // change nothing. Only the literal on the return line becomes the result.
                case 10030: //SaveContent                    
                    {
                        return "El contenido del documento ha sido guardado automáticamente la última vez que trabajó sobre él.";
                    }
                case 10036: //Code
                    {
                        return "Código";
                    }
                case 10044: //Name
                    {
                        return "Nombre";
                    }
                // Several error texts in this table start with the word "Error." inside the
                // literal itself, here and under 10196, 10408, 10409 and 10529. A caller that adds
                // its own error prefix would repeat the word.
                case 10058: //Error the addition of the category has failed
                    {
                        return "Error. No se ha logrado la adición de la categoría";
                    }
                case 10066: //Add complementary data
                    {
                        return "Adicionar dato complementario";
                    }
                case 10111://Consecutive
                    {
                        return "Consecutivo";
                    }
                case 10116: //Period
                    {
                        return "Periodo";
                    }
                case 10130: //Download
                    {
                        return "Descargar";
                    }
                case 10133://Document/preview
                    {
                        return "Documento/visualización";
                    }

                case 10138: //Delete of charge of user was successful
                    {
                        return "La eliminación del cargo del usuario se realizo exitosamente";
                    }

                case 10174: //Charge
                    {
                        return "Cargo";
                    }
                case 10196: //Error The modification of the type of charge could not be made.
                    {
                        return "Error. La modificación del tipo de cargo no se ha logrado realizar";
                    }
                case 10342://Add class charge
                    {
                        return "Adicionar clase de cargo";
                    }
                // "Cliente" is returned under three unrelated labels: this one, 22806 and 30504.
                // Renaming the concept means editing all three entries.
                case 10358://Customer
                    {
                        return "Cliente";
                    }
                case 10360://Employee
                    {
                        return "Empleado";
                    }
                case 10380://Active state
                    {
                        return "Estado activo";
                    }
                case 10382://Third Kind
                    {
                        return "Tipo de tercero";
                    }
                case 10384://Direction
                    {
                        return "Dirección";
                    }
                // This label has no trailing comment. The returned literal is the only place where
                // the meaning of ID 10386 is recorded.
                case 10386:
                    {
                        return "Ciudad";
                    }
                case 10387://Department
                    {
                        return "Departamento";
                    }
                case 10388: //Country
                    {
                        return "País";
                    }
                case 10406://The deletion of the user group was successful
                    {
                        return "La eliminación del grupo de usuarios se realizo exitosamente";
                    }
                case 10408://Error The addition of the user group could not be achieved.
                    {
                        return "Error. No se ha logrado la adición del grupo de usuarios";
                    }
                case 10409://Error The name of the user group is already registered in the system; try again using a different name
                    {
                        return "Error. El nombre del grupo de usuarios ya se encuentra registrado en el sistema; intente nuevamente utilizando un nombre diferente";
                    }
                // This literal opens with an inverted question mark and holds other non-ASCII
                // letters, as do many entries here. The source file must be saved in an encoding
                // the build reads correctly, such as UTF-8, or every such returned string will
                // come back with garbled characters.
                case 10410: //Are you sure you want to delete the group?
                    {
                        return "¿Estás seguro de que deseas eliminar el grupo de usuarios?";
                    }
                case 10431://Referencia
                    {
                        return "Referencia";
                    }
                case 10507://Contact
                    {
                        return "Contacto";
                    }
                case 10514://Select a sort of third
                    {
                        return "Seleccione un tipo de tercero";
                    }
                case 10529: //Error The third party has not been created
                    {
                        // The literal ends with a space before the closing quote, and the space is
                        // part of the returned text. An equality test against the unpadded phrase
                        // fails, and text appended by a caller follows after that space.
                        return "Error. El tercero no ha sido creada ";
                    }
                // 10538 and 10539 are adjacent IDs that return the affirmative and negative answer
                // words. Each is a separate entry, so a caller that needs both makes two lookups.
                case 10538: //Yes
                    {
                        return "Si";
                    }
                case 10539://No
                    {
                        return "No";
                    }
                case 10541: //State
                    {
                        return "Estado";
                    }
                case 10543: //State code
                    {
                        return "Código estado";
                    }
                case 10544: //Code Country
                    {
                        return "Código país";
                    }

                // Creation-date captions appear several times with slightly different wording:
                // this one and 30691 return one form, while 22265 and 30447 return the longer form
                // with "de". Each ID returns only its own literal.
                case 10560://Creation Date
                    {
                        return "Fecha creación";
                    }
                case 10561://Date modified
                    {
                        return "Fecha modificado";
                    }
                case 10563://Created By
                    {
                        return "Creado por";
                    }
                case 10565://Annexes
                    {
                        return "Anexos";
                    }
                case 10566://See annex(s)
                    {
                        return "Ver anexo(s)";
                    }
                case 10585://Active
                    {
                        return "Activo";
                    }
                case 10607://Task viewer
                    {
                        return "Visor de tareas";
                    }
                case 11028://Description
                    {
                        return "Descripción";
                    }
                case 11030://Start date
                    {
                        return "Fecha de inicio";
                    }
                // This repeats the literal returned for 10005. Both IDs resolve independently.
                case 11032://User
                    {
                        return "Usuario";
                    }
                case 11050://Disapproval Rule
                    {
                        return "Regla de desaprobación";
                    }
                case 11052://Concatenation and
                    {
                        return "Concatenación y";
                    }
                case 11107://Type
                    {
                        return "Tipo";
                    }
                case 11129://Specifies who defines the value of the variable
                    {
                        return "Especifica quien define el valor de la variable";
                    }
                case 11138://All the groups
                    {
                        return "Todos";
                    }
                case 12001: //Process history
                    {
                        return "Historial de procesos";
                    }
                case 12023://Last thirds seen
                    {
                        return "Últimas terceros visualizados";
                    }
                case 15002://Documents
                    {
                        return "Documentos";
                    }
                case 15003://Users
                    {
                        return "Usuarios";
                    }
                case 20063://Creator
                    {
                        return "Creador";
                    }
                case 20066://Responsible
                    {
                        return "Responsable";
                    }
                case 20138://Password
                    {
                        return "Contraseña";
                    }
                // Label 10450 appears among labels in the 20000s. A switch matches by value, so
                // where the label sits in the file has no effect on the lookup.
                case 10450:
                    {
                        return "Fecha inicio";
                    }
                case 22056://Process execution
                    {
                        return "Ejecución de procesos";
                    }
                // This label has no trailing comment. The hyphens join three place levels into one
                // caption string, and the whole string is returned as one value.
                case 22088:
                    {
                        return "Países-Departamentos-Ciudades";
                    }
                case 22098://Categoria
                    {
                        return "Categoría";
                    }
                case 22225://Observaciones
                    {
                        return "Observaciones";
                    }
                // This label has no trailing comment either. The word returned is a generic number
                // caption, and nothing else in the code shows which field it labels.
                case 22264:
                    {
                        return "Número";
                    }
                case 22265: //Creation date
                    {
                        return "Fecha de creación";
                    }
                case 22350://Vendedor
                    {
                        return "Vendedor";
                    }
                case 22369://Field
                    {
                        return "Campo";
                    }
                case 22377://Configuration
                    {
                        return "Configuración";
                    }
                case 22461:
                    {
                        return "Empresa";
                    }
                // "Identificación" is also returned under 29968 and 30502. Those are three
                // separate entries with identical text.
                case 22462:
                    {
                        return "Identificación";
                    }
                case 22463: //Serial
                    {
                        return "Serial";
                    }
                case 22480: 
                    {
                        return "Registro";
                    }
                case 22481: //Type record
                    {
                        return "Tipo de registro";
                    }
                case 22519: //Cost Center
                    {
                        return "Centro de costo";
                    }
                case 22548://Cost Center Code
                    {
                        return "Código centro de costo";
                    }
                case 22556://Group type
                    {
                        return "Grupo";
                    }
                case 22565:// Modification date
                    {
                        return "Fecha de modificación";
                    }
                case 22667://Name(s) of the thirds
                    {
                        return "Nombre tercero";
                    }
                // The literal carries a trailing space, which is returned with the word. Trimming
                // it in one place does not trim it for other entries that end the same way, such
                // as 24235, 24449 and 29218.
                case 22685:
                    {
                        return "Recurrencia ";
                    }
                case 22719://Concepts
                    {
                        return "Conceptos";
                    }
                case 22764://Pospect
                    {
                        return "Prospecto";
                    }
                case 22765://Associated
                    {
                        return "Asociado";
                    }
                case 22766://Supplier
                    {
                        return "Proveedor";
                    }                    
                case 22767://Dealer
                    {
                        return "Distribuidor";
                    }
                case 22768://Other
                    {
                        return "Otros";
                    }
                // Same text as 10358 and 30504. It resolves only through its own label.
                case 22806://Customer
                    {
                        return "Cliente";
                    }
                case 22809://Procesos
                    {
                        return "Procesos";
                    }
                case 23038://Tercero
                    {
                        return "Código tercero";
                    }
                case 23104://Crear
                    {
                        return "Crear";
                    }
                case 23117://User Name
                    {
                        return "Nombre usuario";
                    }
                case 23134://Main Contact
                    {
                        return "Contacto principal";
                    }
                case 23146://Ciudad código
                    {
                        return "Código ciudad";
                    }
                case 23157://Collector
                    {
                        return "Cobrador";
                    }
                case 23289://E-mail
                    {
                        return "Correo electrónico";
                    }
                case 23332://Task
                    {
                        return "Responsable tarea";
                    }
                // IDs 23348 to 23355 are consecutive entries holding a salutation, body lines, a
                // closing, a signature line and notices in the style of a notification email. Each
                // is looked up on its own, and nothing here joins them together.
                case 23348://Mr./Mrs.
                    {
                        return "Sr(a).";
                    }
                // {0} marks where a name is placed by string.Format. Formatting it with the
                // argument "Portal" gives "Su contraseña de acceso para Portal ha cambiado."
                // Formatting it without an argument throws FormatException.
                case 23349://PasswordAccess
                    {
                        return "Su contraseña de acceso para {0} ha cambiado.";
                    }
                case 23350://NowYourDetails
                    {
                        return "Los nuevos datos son:";
                    }
                case 23351://Webaddress
                    {
                        return "Dirección web";
                    }
                case 23352://KindRegards
                    {
                        return "Cordialmente";
                    }
                // One format item follows a fixed word. Formatting it with "X" gives "Plataforma
                // X". Used raw, the literal braces stay visible in the text.
                case 23353://Platform
                    {
                        return "Plataforma {0}";
                    }
                case 23354://Message
                    {
                        return "Este es un correo informativo, por favor no lo responda.";
                    }
                // The text holds an HTML line break tag, so it reads correctly only in an HTML
                // body. In plain text the tag appears literally. The literal also keeps its
                // internal double spaces exactly as written, and HTML rendering collapses them
                // while plain text does not.
                case 23355://LegalStatement
                    {
                        return "Aviso legal: la información adjunta es exclusiva para la persona a la cual se dirige este mensaje, la cual puede contener datos confidenciales y/o material privado.<br/>Cualquier revisión, retransmisión, diseminación o uso  del  mismo, así  como  cualquier acción que se tome respecto a la información contenida, por personas o entidades diferentes al propósito original de la misma, es ilegal. Si usted recibe este mensaje por error, por favor háganoslo saber y elimínelo de su sistema.";
                    }
                // The same word is returned under 29740. The two entries are independent.
                case 23456://Attachment
                    {
                        return "Adjuntos";
                    }
               
                case 23585://Clients
                    {
                        return "Clientes";
                    }
             
                case 23729: //Unit of measurement
                    {
                        return "Unidad de medida";
                    }
                // 23731 returns the plural caption and 23732 the singular one. They differ only by
                // the final letter, so a caller must choose the ID that fits.
                case 23731:
                    {
                        return "Lista de precios";
                    }
                case 23732: //Price list
                    {
                        return "Lista de precio";
                    }
                case 23744: //Product
                    {
                        return "Producto";
                    }
                case 23745: //Código producto
                    {
                        return "Código producto";
                    }
                case 23747: //Tipo de producto
                    {
                        return "Tipo de producto";
                    }
                // This returns the same word as 23744, even though the labels carry different
                // trailing comments. Only the literal decides the result.
                case 23749: //Name Product
                    {
                        return "Producto";
                    }
                case 23751://Consumption
                    {
                        return "Consumo";
                    }
                case 23758://Factory reference
                    {
                        return "Referencia de fábrica";
                    }
                case 23791://Description Product
                    {
                        return "Descripción producto";
                    }
                // This caption is nearly the same as the one under 23758 but is spelled
                // differently. Each ID returns its own spelling, so text comparisons between the
                // two do not match.
                case 23792://Factory reference
                    {
                        return "Referencia de fabrica";
                    }
                case 23902://Service
                    {
                        return "Servicio";
                    }
                case 23921://NIT
                    {
                        return "Nit";
                    }
                case 23995://Búsqueda avanzada
                    {
                        return "Búsqueda avanzada de documentos";
                    }
                case 23999://User email
                    {
                        return "Correo usuario";
                    }
                case 24005://Unit measure
                    {
                        return "Unidad medida";
                    }
                case 24114://Month
                    {
                        return "Mes";
                    }
                case 24197: //Basic
                    {
                        return "Básico";
                    }
                case 24211://Account total value
                    {
                        return "Valor total";
                    }
                case 24212: //Account closing date
                    {
                        return "Fecha cierre";
                    }
                case 24220://Account value
                    {
                        return "Valor";
                    }
                case 24235://Summarized
                    {
                        return "Resumida ";
                    }
                case 24236://Múltiples retenciones
                    {
                        return "Múltiples retenciones";
                    }
                case 24237://IVA diferencial
                    {
                        return "IVA diferencial";
                    }
                case 24238://Detallada
                    {
                        return "Detallada";
                    }
                case 24300://Coin
                    {
                        return "Moneda";
                    }
                // The same caption is returned under 30562. The trailing comment on this label
                // gives the ID padded to eight digits.
                case 24342://runtime message code 00024342
                    {
                        return "Nombre producto";
                    }
                case 24343://Third party NIT
                    {
                        return "Nit tercero";
                    }
                case 24346://Contac email
                    {
                        return "Correo contacto";
                    }
                // The literal contains an HTML character entity in place of an accented letter. It
                // shows as an accented vowel only when rendered as HTML; in plain text the raw
                // entity text appears. Most other entries embed accented letters directly.
                case 24350://Contactenos
                    {
                        return "Cont&aacute;ctenos";
                    }
                case 24396://runtime message code 00024396
                    {
                        return "Cantidad";
                    }
                case 24400://Internal description
                    {
                        return "Descripción interna";
                    }
                case 24415://Unit value
                    {
                        return "Valor unitario";
                    }
                case 24420://Responsible for quotation
                    {
                        return "Responsable de la cotización";
                    }
                case 24423://Quote
                    {
                        return "Cotización";
                    }
                case 24427://Quotes
                    {
                        return "Cotizaciones";
                    }
                case 24431://Edit
                    {
                        return "Editar";
                    }
                // 24440 to 24450 are short column-style captions with abbreviations and symbols
                // such as "%". string.Format gives special meaning only to braces, so a percent
                // sign, a dollar sign or a period inside these literals passes through unchanged
                // if the text is ever formatted.
                case 24440://Cant.
                    {
                        return "Cant.";
                    }
                case 24442://% Desc.
                    {
                        return "% Desc.";
                    }
                case 24443://Valor desc.
                    {
                        return "Valor desc.";
                    }
                case 24445://Vr. IVA
                    {
                        return "Vr. IVA";
                    }
                // This literal also ends with a space, which is part of the value returned.
                case 24449://Descuentos
                    {
                        return "Descuentos ";
                    }
                case 24450:
                    {
                        return "Subtotal";
                    }
                // 24539 and 24540 are paired captions for amounts already overdue and amounts not
                // yet due. They are separate entries with no shared logic.
                case 24539://Value due
                    {
                        return "Valor vencido";
                    }
                case 24540://Value to expire
                    {
                        return "Valor por vencer";
                    }
                case 24550://Total
                    {
                        return "Total";
                    }
                case 24551://Saldo
                    {
                        return "Saldo";
                    }
                case 24559://Voucher
                    {
                        return "Comprobante";
                    }
                case 24575://Edades de cartera
                    {
                        return "Edades de cartera";
                    }
                case 24588://Detalle
                    {
                        return "Detalle";
                    }
                case 24600://Bill
                    {
                        return "Factura";
                    }              
                case 24642://Name client
                    {
                        return "Nombre cliente";
                    }
                case 24663://Total cartera
                    {
                        return "Total cartera";
                    }
                case 24674://runtime message code 00024674
                    {
                        return "Ver";
                    }
                case 24697://runtime message code 00024697
                    {
                        return "Código del producto";
                    }
                case 24703://Vr. Total
                    {
                        return "Vr. Total";
                    }
                case 24704://Vr. Unitario
                    {
                        return "Vr. Unitario";
                    }
                case 24705://Fotos
                    {
                        return "Fotos";
                    }
                case 24706://Videos
                    {
                        return "Videos";
                    }
                case 24738://Bill No.
                    {
                        return "Factura No.";
                    }
                case 24739://Voucher No.
                    {
                        return "Comprobante No.";
                    }
                case 24743://runtime message code 00024743
                    {
                        return "No. Cuota";
                    }
                case 24744://runtime message code 00024744
                    {
                        return "Cuota";
                    }
                case 24757://Comprobantes de nómina
                    {
                        return "Comprobantes de nómina";
                    }
                case 24766://Video del producto
                    {
                        return "Video de producto";
                    }
                case 24767://Imagenes de productos
                    {
                        return "Imágenes de productos";
                    }
                case 24816://Name Contact
                    {
                        return "Nombre contacto";
                    }
                case 24822://Suc
                    {
                        return "Suc";
                    }
                // The same text is returned under 30509.
                case 24922:
                    {
                        return "Saldo cartera";
                    }
                case 24959://User login incorrect
                    {
                        return "El usuario de acceso es inválido";
                    }
                // IDs 26000 to 26148 form a block of currency names in singular form, one per
                // consecutive ID with no gaps. Each ID is still a plain label. Nothing computes a
                // currency from the ID arithmetically here, so inserting a currency means adding
                // one label and literal.
                case 26000:
                    {
                        return "Dirham de los Emiratos Árabes Unidos";
                    }
                case 26001:
                    {
                        return "Afgani afgano";
                    }
                case 26002:
                    {
                        return "Lek albanés";
                    }
                case 26003:
                    {
                        return "Dram armenio";
                    }
                case 26004:
                    {
                        return "Florín antillano neerlandés";
                    }
                case 26005:
                    {
                        return "Kwanza angoleño";
                    }
                case 26006:
                    {
                        return "Peso argentino";
                    }
                case 26007:
                    {
                        return "Dólar australiano";
                    }
                case 26008:
                    {
                        return "Florín arubeño";
                    }
                case 26009:
                    {
                        return "Manat azerbaiyano";
                    }
                case 26010:
                    {
                        return "Marco convertible de Bosnia-Herzegovina";
                    }
                case 26011:
                    {
                        return "Dólar de Barbados";
                    }
                case 26012:
                    {
                        return "Taka de Bangladesh";
                    }
                case 26013:
                    {
                        return "Lev búlgaro";
                    }
                case 26014:
                    {
                        return "Dinar bahreiní";
                    }
                case 26015:
                    {
                        return "Franco burundés";
                    }
                case 26016:
                    {
                        return "Dólar bermudeño";
                    }
                case 26017:
                    {
                        return "Dólar de Brunéi";
                    }
                case 26018:
                    {
                        return "Boliviano";
                    }
                case 26019:
                    {
                        return "Real brasileño";
                    }
                case 26020:
                    {
                        return "Dólar bahameño";
                    }
                case 26021:
                    {
                        return "Ngultrum de Bután";
                    }
                case 26022:
                    {
                        return "Pula de Botsuana";
                    }
                case 26023:
                    {
                        return "Rublo bielorruso";
                    }
                case 26024:
                    {
                        return "Dólar de Belice";
                    }
                case 26025:
                    {
                        return "Dólar canadiense";
                    }
                case 26026:
                    {
                        return "Franco congoleño";
                    }
                case 26027:
                    {
                        return "Franco suizo";
                    }
                case 26028:
                    {
                        return "Peso chileno";
                    }
                case 26029:
                    {
                        return "Yuan chino";
                    }
                case 26030:
                    {
                        return "Peso colombiano";
                    }
                case 26031:
                    {
                        return "Colón costarricense";
                    }
                case 26032:
                    {
                        return "Peso cubano convertible";
                    }
                case 26033:
                    {
                        return "Peso cubano";
                    }
                case 26034:
                    {
                        return "Escudo caboverdiano";
                    }
                case 26035:
                    {
                        return "Koruna checa";
                    }
                case 26036:
                    {
                        return "Franco yibutiano";
                    }
                case 26037:
                    {
                        return "Corona danesa";
                    }
                case 26038:
                    {
                        return "Peso dominicano";
                    }
                case 26039:
                    {
                        return "Dinar algerino";
                    }
                case 26040:
                    {
                        return "Libra egipcia";
                    }
                case 26041:
                    {
                        return "Nakfa eritreo";
                    }
                case 26042:
                    {
                        return "Birr etíope";
                    }
                case 26043:
                    {
                        return "Euro";
                    }
                case 26044:
                    {
                        return "Dólar fiyiano";
                    }
                case 26045:
                    {
                        return "Libra malvinense";
                    }
                case 26046:
                    {
                        return "Libra esterlina";
                    }
                case 26047:
                    {
                        return "Lari georgiano";
                    }
                case 26048:
                    {
                        return "Cedi ghanés";
                    }
                case 26049:
                    {
                        return "Libra de Gibraltar";
                    }
                case 26050:
                    {
                        return "Dalasi gambiano";
                    }
                case 26051:
                    {
                        return "Franco guineano";
                    }
                case 26052:
                    {
                        return "Quetzal guatemalteco";
                    }
                case 26053:
                    {
                        return "Dólar guyanés";
                    }
                case 26054:
                    {
                        return "Dólar de Hong Kong";
                    }
                case 26055:
                    {
                        return "Lempira hondureño";
                    }
                case 26056:
                    {
                        return "Kuna croata";
                    }
                case 26057:
                    {
                        return "Gourde haitiano";
                    }
                case 26058:
                    {
                        return "Forint húngaro";
                    }
                case 26059:
                    {
                        return "Rupiah indonesia";
                    }
                case 26060:
                    {
                        return "Nuevo shéquel israelí";
                    }
                case 26061:
                    {
                        return "Rupia india";
                    }
                case 26062:
                    {
                        return "Dinar iraquí";
                    }
                case 26063:
                    {
                        return "Rial iraní";
                    }
                case 26064:
                    {
                        return "Króna islandesa";
                    }
                case 26065:
                    {
                        return "Dólar jamaicano";
                    }
                case 26066:
                    {
                        return "Dinar jordano";
                    }
                case 26067:
                    {
                        return "Yen japonés";
                    }
                case 26068:
                    {
                        return "Chelín keniata";
                    }
                case 26069:
                    {
                        return "Som kirguís";
                    }
                case 26070:
                    {
                        return "Riel camboyano";
                    }
                case 26071:
                    {
                        return "Franco comoriano";
                    }
                case 26072:
                    {
                        return "Won norcoreano";
                    }
                case 26073:
                    {
                        return "Won surcoreano";
                    }
                case 26074:
                    {
                        return "Dinar kuwaití";
                    }
                case 26075:
                    {
                        return "Dólar caimano";
                    }
                case 26076:
                    {
                        return "Tenge kazajo";
                    }
                case 26077:
                    {
                        return "Kip lao";
                    }
                case 26078:
                    {
                        return "Libra libanesa";
                    }
                case 26079:
                    {
                        return "Rupia de Sri Lanka";
                    }
                case 26080:
                    {
                        return "Dólar liberiano";
                    }
                case 26081:
                    {
                        return "Loti lesotense";
                    }
                case 26082:
                    {
                        return "Litas lituano";
                    }
                case 26083:
                    {
                        return "Dinar libio";
                    }
                case 26084:
                    {
                        return "Dirham marroquí";
                    }
                case 26085:
                    {
                        return "Leu moldavo";
                    }
                case 26086:
                    {
                        return "Ariary malgache";
                    }
                case 26087:
                    {
                        return "Denar macedonio";
                    }
                case 26088:
                    {
                        return "Kyat birmano";
                    }
                case 26089:
                    {
                        return "Tughrik mongol";
                    }
                case 26090:
                    {
                        return "Pataca de Macao";
                    }
                case 26091:
                    {
                        return "Ouguiya mauritana";
                    }
                case 26092:
                    {
                        return "Rupia mauricia";
                    }
                case 26093:
                    {
                        return "Rufiyaa maldiva";
                    }
                case 26094:
                    {
                        return "Kwacha malauí";
                    }
                case 26095:
                    {
                        return "Peso mexicano";
                    }
                case 26096:
                    {
                        return "Ringgit malayo";
                    }
                case 26097:
                    {
                        return "Metical mozambiqueño";
                    }
                case 26098:
                    {
                        return "Dólar namibio";
                    }
                case 26099:
                    {
                        return "Naira nigeriana";
                    }
                case 26100:
                    {
                        return "Córdoba nicaragüense";
                    }
                case 26101:
                    {
                        return "Corona noruega";
                    }
                case 26102:
                    {
                        return "Rupia nepalesa";
                    }
                case 26103:
                    {
                        return "Dólar neozelandés";
                    }
                case 26104:
                    {
                        return "Rial omaní";
                    }
                case 26105:
                    {
                        return "Balboa panameño";
                    }
                case 26106:
                    {
                        return "Nuevo sol peruano";
                    }
                case 26107:
                    {
                        return "Kina de Papúa Nueva Guinea";
                    }
                case 26108:
                    {
                        return "Peso filipino";
                    }
                case 26109:
                    {
                        return "Rupia pakistaní";
                    }
                case 26110:
                    {
                        return "Zloty polaco";
                    }
                case 26111:
                    {
                        return "Guaraní paraguayo";
                    }
                case 26112:
                    {
                        return "Rial qatarí";
                    }
                case 26113:
                    {
                        return "Leu rumano";
                    }
                // Unlike its neighbours, this entry returns a bare currency word with no country
                // adjective. Its plural counterpart in the later block, ID 30345, names the
                // country.
                case 26114:
                    {
                        return "Dinar";
                    }
                case 26115:
                    {
                        return "Rublo ruso";
                    }
                case 26116:
                    {
                        return "Franco ruandés";
                    }
                case 26117:
                    {
                        return "Riyal saudí";
                    }
                case 26118:
                    {
                        return "Dólar de las Islas Salomón";
                    }
                case 26119:
                    {
                        return "Rupia de Seychelles";
                    }
                case 26120:
                    {
                        return "Dinar sudanés";
                    }
                case 26121:
                    {
                        return "Corona sueca";
                    }
                case 26122:
                    {
                        return "Dólar de Singapur";
                    }
                case 26123:
                    {
                        return "Libra de Santa Helena";
                    }
                case 26124:
                    {
                        return "Leone de Sierra Leona";
                    }
                case 26125:
                    {
                        return "Chelín somalí";
                    }
                case 26126:
                    {
                        return "Dólar surinamés";
                    }
                // This also returns a bare currency word. The matching plural entry, 30358,
                // carries a full country qualifier.
                case 26127:
                    {
                        return "Libra";
                    }
                case 26128:
                    {
                        return "Dobra de Santo Tomé y Príncipe";
                    }
                case 26129:
                    {
                        return "Libra siria";
                    }
                case 26130:
                    {
                        return "Lilangeni suazi";
                    }
                case 26131:
                    {
                        return "Baht tailandés";
                    }
                case 26132:
                    {
                        return "Somoni tayik";
                    }
                case 26133:
                    {
                        return "Manat turcomano";
                    }
                case 26134:
                    {
                        return "Dinar tunecino";
                    }
                // The two adjacent apostrophes are ordinary characters in a C# string literal and
                // are not collapsed. The returned text contains both of them, and 30366 does the
                // same.
                case 26135:
                    {
                        return "Pa''anga tongano";
                    }
                case 26136:
                    {
                        return "Lira turca";
                    }
                case 26137:
                    {
                        return "Dólar de Trinidad y Tobago";
                    }
                case 26138:
                    {
                        return "Dólar taiwanés";
                    }
                case 26139:
                    {
                        return "Chelín tanzano";
                    }
                case 26140:
                    {
                        return "Grivna ucraniana";
                    }
                case 26141:
                    {
                        return "Chelín ugandés";
                    }
                case 26142:
                    {
                        return "Dólar estadounidense";
                    }
                case 26143:
                    {
                        return "Peso uruguayo";
                    }
                case 26144:
                    {
                        return "Som uzbeko";
                    }
                case 26145:
                    {
                        return "Bolívar fuerte venezolano";
                    }
                case 26146:
                    {
                        return "Dong vietnamita";
                    }
                case 26147:
                    {
                        return "Vatu vanuatense";
                    }
                // This is the last entry of the singular currency block. The next label, 26159,
                // starts unrelated billing captions, and the IDs between 26149 and 26158 fall
                // through to MessageText.
                case 26148:
                    {
                        return "Tala samoana";
                    }
                case 26159:
                    {
                        return "Facturas";
                    }
                case 26172:
                    {
                        return "Tipo de comprobante";
                    }
                // This and the entries for 26177 and 26178 keep a trailing space inside the
                // literal. Callers that build lines from them get that space in front of whatever
                // they append.
                case 26175:
                    {
                        return "Número de resolución ";
                    }
                case 26176:
                    {
                        return "Prefijo";
                    }
                case 26177:
                    {
                        return "Número inicial ";
                    }
                case 26178:
                    {
                        return "Número final ";
                    }
                case 26179:
                    {
                        return "Fecha de autorización";
                    }
                case 26197:
                    {
                        return "Listado de productos";
                    }
                case 26198:
                    {
                        return "Tipo impuesto";
                    }
                case 26200:
                    {
                        return "Tarifa";
                    }
                case 26205:
                    {
                        return "Estado de pago";
                    }
                case 26206:
                    {
                        return "Nombre del cliente";
                    }
                case 26212:
                    {
                        return "Crédito";
                    }
                case 26213:
                    {
                        return "Fecha elaboración";
                    }
                case 26219:
                    {
                        return "Nombre del tercero";
                    }
                case 26223:
                    {
                        return "Número de la factura";
                    }
                case 26224:
                    {
                        return "Fecha de elaboración";
                    }
                // The literal uses a short abbreviation for "number". Other entries spell it out
                // or use "No.", so the same idea appears in several written forms across IDs.
                case 26236:
                    {
                        return "Nro Resolución DIAN";
                    }
                case 26239:
                    {
                        return "Tipo Entidad / Tabla";
                    }
                case 26242:
                    {
                        return "Impuesto";
                    }
                case 26243:
                    {
                        return "Descuento";
                    }
                case 26283:
                    {
                        return "Saldo producto";
                    }
                // 26308 and 26309 share the same opening clause, and 26308 adds a request to
                // contact support. Both contain a double space inside the literal, which is
                // returned as written.
                case 26308:
                    {
                        return "Inconveniente técnico. No se pudo incorporar la información  en iFensatix. Comuníquese con el área de soporte de Fensatix";
                    }
                case 26309:
                    {
                        return "No se pudo incorporar la información  en iFensatix";
                    }
                case 26319:
                    {
                        return "Anulada";
                    }
                case 26325:
                    {
                        return "Nota crédito";
                    }
                case 26331:
                    {
                        return "Crear nuevo tipo de comprobante";
                    }
                case 26355:
                    {
                        return "Recibo";
                    }
                case 26363:
                    {
                        return "Días mora/Por vencer";
                    }
                case 26385:
                    {
                        return "Anticipo";
                    }
                case 26388:
                    {
                        return "Valor recibido";
                    }
                case 26392:
                    {
                        return "Valor pendiente";
                    }
                case 26402:
                    {
                        return "Recibo de caja";
                    }
                case 26496:
                    {
                        return "Estado de envío";
                    }
                case 26497:
                    {
                        return "Estado de anulación";
                    }
                case 26502:
                    {
                        return "Búsqueda avanzada de facturas";
                    }
                case 26504:
                    {
                        return "Valor del recibo";
                    }
                case 26509:
                    {
                        return "No. Recibo";
                    }
                case 26514:
                    {
                        return "Valor cruzado con facturas";
                    }
                case 26516:
                    {
                        return "Recibos de caja";
                    }
                case 26517:
                    {
                        return "Búsqueda avanzada de recibos de caja";
                    }
                case 26521:
                    {
                        return "Edades de cartera por cliente";
                    }
                // This literal is all lowercase, unlike most entries. It reads as a suffix written
                // after an amount in words, and it returns exactly as typed.
                case 26528:
                    {
                        return "pesos m/cte";
                    }
                case 26531:
                    {
                        return "Fecha recepción";
                    }
                case 26534:
                    {
                        return "Tirilla";
                    }
                case 26535:
                    {
                        return "Vr. Base";
                    }
                case 26536:
                    {
                        return "Vr. Iva";
                    }
                case 26537:
                    {
                        return "Vr. Impoconsumo";
                    }
                case 26600:
                    {
                        return "Cotizaciones descartadas";
                    }
                case 26601:
                    {
                        return "Cotizaciones aprobadas";
                    }
                case 26602:
                    {
                        return "Cotizaciones facturadas";
                    }
                case 26606:
                    {
                        return "Cotizaciones por responsable";
                    }
                // 26612 to 26615 use the abbreviation "Impto." with no space in two of the four
                // forms. Each literal is returned exactly, so captions that look alike can still
                // differ character for character.
                case 26612:
                    {
                        return "Impto. Rete.";
                    }
                case 26613:
                    {
                        return "Valor Impto.Rete.";
                    }
                case 26614:
                    {
                        return "Impto. Cargo";
                    }
                case 26615:
                    {
                        return "Valor Impto.Cargo";
                    }
                case 26632:
                    {
                        return "Valor bruto";
                    }
                case 26634:
                    {
                        return "Ventas por vendedor";
                    }
                case 26635:
                    {
                        return "Ventas por producto";
                    }
                case 26636:
                    {
                        return "Ventas";
                    }
                case 26639:
                    {
                        return "Tarea seguimiento cobranza";
                    }
                case 26642:
                    {
                        return "Cantidad vendida";
                    }
                case 26651:
                    {
                        return "Costo unitario";
                    }
                case 26659:
                    {
                        return "Ventas por cliente";
                    }
                case 26661:
                    {
                        return "Impuesto cargo";
                    }
                case 26662:
                    {
                        return "Impuesto retención";
                    }
                case 26681:
                    {
                        return "Sucursal";
                    }
                case 26686:
                    {
                        return "Rentabilidad por producto";
                    }
                case 26689:
                    {
                        return "Costos totales";
                    }
                // The "$" and "%" in 26690 and 26691 are plain text with no formatting meaning.
                // string.Format treats only braces as special.
                case 26690:
                    {
                        return "Utilidad $";
                    }
                case 26691:
                    {
                        return "Rentabilidad %";
                    }
                case 26693:
                    {
                        return "Año";
                    }
                case 26730:
                    {
                        return "Compras y gastos";
                    }
                case 26731:
                    {
                        return "Factura de venta";
                    }
                case 26744:
                    {
                        return "Compra";
                    }
                case 26746:
                    {
                        return "Gasto";
                    }
                case 26758:
                    {
                        return "Compras";
                    }
                case 26764:
                    {
                        return "Gastos por concepto";
                    }
                case 26770:
                    {
                        return "Concepto";
                    }
                case 26805:
                    {
                        return "Recibo de pago";
                    }
                case 26862:
                    {
                        return "Pago";
                    }
                case 26863:
                    {
                        return "Incluye nota crédito";
                    }
                case 26864:
                    {
                        return "No. Comprobante";
                    }
                case 26872:
                    {
                        return "Edades cuentas por pagar por proveedor";
                    }
                case 26873:
                    {
                        return "Cuentas por pagar por proveedor general";
                    }
                case 26917:
                    {
                        return "Abono gasto";
                    }
                case 26921:
                    {
                        return "Número de comprobante";
                    }
                case 26928:
                    {
                        return "Número de comprobantes";
                    }
                case 26996:
                    {
                        return "Vencimiento";
                    }
                case 27027:
                    {
                        return "Propiedad Horizontal";
                    }
                case 27044:
                    {
                        return "Vr. Bruto";
                    }
                case 27104:
                    {
                        return "Nota débito";
                    }
                case 27120:
                    {
                        return "Incluye nota débito";
                    }
                case 27136:
                    {
                        return "No. Recibo Caja";
                    }
                case 27139:
                    {
                        return "Comprobante de ajustes";
                    }
                case 27151:
                    {
                        return "Salidas";
                    }
                // The same caption is returned under 29549.
                case 27231:
                    {
                        return "Base AIU";
                    }
                case 27249:
                    {
                        return "Compras por producto";
                    }
                case 27314:
                    {
                        return "Costo de ventas";
                    }
                case 27354:
                    {
                        return "Ítem";
                    }
                case 28000:
                    {
                        return "Nómina";
                    }
                case 28061:
                    {
                        return "Prima";
                    }
                case 28098:
                    {
                        return "Porcentaje ARL";
                    }
                case 28105:
                    {
                        return "Clase";
                    }
                case 28118:
                    {
                        return "Deducción";
                    }
                case 28122:
                    {
                        return "Total ingresos";
                    }
                case 28123:
                    {
                        return "Total deducciones";
                    }
                case 28124:
                    {
                        return "Neto a pagar";
                    }
                case 28127:
                    {
                        return "No contrato";
                    }
                case 28145:
                    {
                        return "Ingresos";
                    }
                case 28146:
                    {
                        return "Deducciones";
                    }
                case 28201:
                    {
                        return "Nombre empleado";
                    }
                case 28205:
                    {
                        return "Recibos de pago";
                    }
                case 28224:
                    {
                        return "Tercero";
                    }
                case 28284:
                    {
                        return "ARL Empresa";
                    }
                case 28361:
                    {
                        return "Impoconsumo";
                    }
                case 28362:
                    {
                        return "Valor IVA";
                    }
                case 28363:
                    {
                        return "Valor neto";
                    }
                case 28584:
                    {
                        return "Factura proveedor";
                    }
                case 28624:
                    {
                        return "Facturas recurrentes";
                    }
                case 28627:
                    {
                        return "Factura recurrente";
                    }
                case 28628:
                    {
                        return "Número de veces";
                    }
                case 28632:
                    {
                        return "Frecuencia";
                    }
                case 28633:
                    {
                        return "Forma de pago";
                    }
                case 28653:
                    {
                        return "Ventas por vendedor por producto";
                    }
                case 28709:
                    {
                        return "Prima de servicios";
                    }
                case 28717:
                    {
                        return "Horas/Días";
                    }
                case 28719:
                    {
                        return "Otros procesos";
                    }
                case 28722:
                    {
                        return "Novedad";
                    }
                // This confirmation question runs long and returns as one string with its inverted
                // question mark. Nothing here splits it or shortens it for small displays.
                case 28739:
                    {
                        return "Si modificas las fechas de ingreso y/o retiro se eliminaran los acumulados iniciales que se encuentren fuera de ese periodo, ¿Desea continuar?";
                    }
                case 28748:
                    {
                        return "Valor proyectado";
                    }
                case 28752:
                    {
                        return "Acumulados detallados de nómina";
                    }
                case 28806:
                    {
                        return "Cuenta contable de ajuste";
                    }
                case 28814:
                    {
                        return "Proveedores";
                    }
                case 28848:
                    {
                        return "Ventas por centro de costo";
                    }
                case 28852:
                    {
                        return "Cartera por centro de costo";
                    }
                case 28857:
                    {
                        return "Sin asignar";
                    }
                case 28859:
                    {
                        return "Cuentas por pagar por centro de costo";
                    }
                // The same text as under 26224, returned through a separate label.
                case 28886:
                    {
                        return "Fecha de elaboración";
                    }
                case 28892:
                    {
                        return "Ajuste de cartera";
                    }
                // This label comes out of numeric order, after 28892, with no effect on matching.
                // It has two items: {0} for the day count placed inside bold tags, and {1} for a
                // link target inside a single-quoted href. Formatting it with 5 and a link value
                // gives "Quedan <b>5</b> días…". Formatting it with fewer than two arguments
                // throws FormatException.
                case 28829:
                    {
                        return "Quedan <b>{0}</b> días de tu prueba gratuita. Para realizar el pago de tu servicio comunícate con tu <a href='{1}'>asesor comercial</a>";
                    }
                case 28924:
                    {
                        return "IBC ARL";
                    }
                // Label 23848 sits among the 28000s. A switch compares values, so the position
                // does not matter.
                case 23848:
                    {
                        return "Fecha compra";
                    }
                case 28987:
                    {
                        return "Observación";
                    }
                case 29021:
                    {
                        return "Saldos iniciales de cartera";
                    }
                case 29022:
                    {
                        return "Saldos iniciales de proveedores";
                    }
                case 29023:
                    {
                        return "Inventarios";
                    }
                case 29058:
                    {
                        return "Bodega";
                    }
                case 29075:
                    {
                        return "Nota de traslado entre bodegas";
                    }
                case 29089:
                    {
                        return "Bodega origen";
                    }
                case 29090:
                    {
                        return "Bodega destino";
                    }
                case 29091:
                    {
                        return "Fecha de traslado";
                    }
                case 29104:
                    {
                        return "Incluye impuesto";
                    }
                case 29107:
                    {
                        return "Transacciones";
                    }
                case 29114:
                    {
                        return "Conteo físico";
                    }
                case 29157:
                    {
                        return "Costo promedio";
                    }
                case 29170:
                    {
                        return "Valorización de inventarios";
                    }
                case 29200:
                    {
                        return "Saldo cantidades";
                    }
                case 29211:
                    {
                        return "Detalle costos totales";
                    }
                case 29212:
                    {
                        return "Movimiento de productos";
                    }
                // The trailing space inside the literal is returned as part of the caption.
                case 29218:
                    {
                        return "Ventas brutas totales ";
                    }
                // 29109 appears after 29218. This is out of numeric order but has no effect on the
                // lookup.
                case 29109:
                    {
                        return "Tipo de transacción";
                    }
                // 29153 is also out of numeric order. It matches normally.
                case 29153:
                    {
                        return "Últimos documentos consultados - recientes";
                    }
                case 29226:
                    {
                        return "Saldo inicial";
                    }
                // IDs 29238 to 29257 return section captions built as "area - subsection". Each
                // caption is a single literal, and no code here composes it from parts.
                case 29238:
                    {
                        return "Tareas - Pendientes";
                    }
                case 29239:
                    {
                        return "Tareas - Para hoy";
                    }
                case 29240:
                    {
                        return "Tareas - Urgentes";
                    }
                case 29241:
                    {
                        return "Tareas - No leídas";
                    }
                case 29242:
                    {
                        return "Tareas - Creadas";
                    }
                case 29243:
                    {
                        return "Tareas - Ejecutadas";
                    }
                case 29244:
                    {
                        return "Reportes - Ventas";
                    }
                // This caption and 29246 use an en dash as the separator, while their neighbours
                // use an ASCII hyphen. A caller that compares, splits or searches these captions
                // by the hyphen character will not find it in these two.
                case 29245:
                    {
                        return "Reportes – Compras / gastos";
                    }
                case 29246:
                    {
                        return "Reportes – Financieros contables";
                    }
                // A double space follows the hyphen inside the literal, and it is returned as
                // written.
                case 29247:
                    {
                        return "Reportes -  Inventarios";
                    }
                case 29248:
                    {
                        return "Reportes - Cartera / proveedores";
                    }
                case 29249:
                    {
                        return "Reportes - Nómina / usuarios ";
                    }
                case 29250:
                    {
                        return "Reportes - Red social / Tareas";
                    }
                case 29251:
                    {
                        return "Configuración - transacciones";
                    }
                case 29252:
                    {
                        return "Configuración - clientes / proveedores";
                    }
                case 29253:
                    {
                        return "Configuración - Nómina / usuarios";
                    }
                // The literal ends with two spaces that are part of the returned caption. 29256
                // likewise has a double space after its hyphen.
                case 29254:
                    {
                        return "Configuración - Organización  ";
                    }
                case 29255:
                    {
                        return "Configuración - Inventarios";
                    }
                case 29256:
                    {
                        return "Configuración -  Red social / Tareas";
                    }
                case 29257:
                    {
                        return "Tareas - Atrasadas";
                    }
                // This returns the same text as 26496.
                case 29377:
                    {
                        return "Estado de envío";
                    }
                case 29378:
                    {
                        return "Basico Media Carta";
                    }
                case 29389:
                    {
                        return "Comprobante por tipo de impuesto";
                    }
                // 29391 to 29394 return four single-word style names on consecutive IDs. They are
                // unrelated to the invoice model caption under 29378 except that the IDs lie close
                // together.
                case 29391:
                    {
                        return "Elegante";
                    }
                case 29392:
                    {
                        return "Espontáneo";
                    }
                case 29393:
                    {
                        return "Simétrico";
                    }
                case 29394:
                    {
                        return "Fresco";
                    }
                // 29438 and 29439 add a trailing "2" to the captions of 26614 and 26615, so the
                // two sets can be told apart. The same pair of ideas appears again, spelled out,
                // under 29550 and 29551.
                case 29438:
                    {
                        return "Impto. Cargo 2";
                    }
                case 29439:
                    {
                        return "Valor Impto.Cargo 2";
                    }
                case 29447:
                    {
                        return "Tirilla Especifica";
                    }
                case 29466:
                    {
                        return "Cruces";
                    }
                case 29495:
                    {
                        return "Valor Impuesto Cargo";
                    }
                case 29507:
                    {
                        return "Otros ingresos";
                    }
                case 29522:
                    {
                        return "Abono";
                    }
                case 29534:
                    {
                        return "Obligación financiera";
                    }
                case 29544:
                    {
                        return "Tipo POS";
                    }
                case 29549:
                    {
                        return "Base AIU";
                    }
                case 29550:
                    {
                        return "Impuesto Cargo 2";
                    }
                case 29551:
                    {
                        return "Valor Impuesto Cargo 2";
                    }
                case 29573:
                    {
                        return "Identificación Vendedor";
                    }
                case 29576:
                    {
                        return "Valor Impuesto Retención";
                    }
                // The literal ends with a space.
                case 29577:
                    {
                        return "Base Impuesto Total ";
                    }
                case 29578:
                    {
                        return "Movimiento facturas de venta y compra";
                    }
                case 29583:
                    {
                        return "Recibos de caja detallado por facturas";
                    }
                case 29584:
                    {
                        return "No. Recibo";
                    }
                case 29585:
                    {
                        return "Valor abonado";
                    }
                case 29588:
                    {
                        return "Ingresos y retiros de efectivo";
                    }
                case 29590:
                    {
                        return "Nombre caja";
                    }
                case 29622:
                    {
                        return "Saldos de cuentas bancarias / cajas";
                    }
                case 29623:
                    {
                        return "Cuenta bancaria / caja";
                    }
                case 29626:
                    {
                        return "Total cuentas por pagar";
                    }
                case 29634:
                    {
                        return "Edades";
                    }
                case 29651:
                    {
                        return "Utilidad %";
                    }
                case 29652:
                    {
                        return "Ventas - Costos";
                    }
                // The returned text is only a formula caption, and this code computes nothing from
                // it. As a worked reading, with sales 150 and costs 100, this formula gives (150 −
                // 100) / 100 × 100 = 50.
                case 29653:
                    {
                        return "(Ventas - Costos) / Costos * 100";
                    }
                // Using the same sales 150 and costs 100, this caption's formula divides by sales
                // instead: (150 − 100) / 150 × 100 ≈ 33.33. This makes it a different figure from
                // the one under 29653.
                case 29654:
                    {
                        return "(Ventas - Costos) / Ventas * 100";
                    }
                case 29659:
                    {
                        return "Traslado de dinero";
                    }
                case 29664:
                    {
                        return "Ventas POS";
                    }
                case 29665:
                    {
                        return "Ajuste de cuenta bancaria/caja";
                    }
                case 29677:
                    {
                        return "Deuda por cobrar";
                    }
                case 29679:
                    {
                        return "Deuda por pagar";
                    }
                case 29681:
                    {
                        return "Saldo proveedor";
                    }
                // {0} stands for the locked date placed by string.Format. Passing any string
                // value, for example "X", yields "…con fecha anterior o igual a X". 29738 uses the
                // same single-item pattern.
                case 29737:
                    {
                        return "El administrador ha bloqueado la fecha del sistema. No podrás actualizar o modificar comprobantes con fecha anterior o igual a {0}";
                    }
                case 29738:
                    {
                        return "No se puede crear ningún tipo de comprobante antes de la fecha {0}. Por favor comuníquese con su administrador";
                    }
                case 29740:
                    {
                        return "Adjuntos";
                    }
                case 29748:
                    {
                        return "Listado de facturas recurrentes";
                    }
                case 29753:
                    {
                        return "Detalle del concepto";
                    }
                case 29754:
                    {
                        return "Vr. Bruto";
                    }
                // This is one of many validation-style messages in the table. It is plain text
                // with no items, so it can be shown without formatting.
                case 29773:
                    {
                        return "El campo centro de costo es obligatorio";
                    }
                case 29779:
                    {
                        return "Básico Página Completa con Periodo";
                    }
                case 29850:
                    {
                        return "No se puede generar la factura debido a que la cotización asociada ya se encuentra facturada";
                    }
                case 29918:
                    {
                        return "No puede importar comprobantes con tipos de facturas POS.";
                    }
                case 29933:
                    {
                        return "Comprobantes contables";
                    }
                case 29936:
                    {
                        return "Cuenta contable";
                    }
                case 29937:
                    {
                        return "Cuentas contables";
                    }
                case 29938:
                    {
                        return "Contabilidad - notas internas";
                    }
                case 29939:
                    {
                        return "Contabilidad - notas recurrentes";
                    }
                case 29940:
                    {
                        return "Contabilidad - cuentas contables";
                    }
                case 29941:
                    {
                        return "Contabilidad - procesos";
                    }
                case 29942:
                    {
                        return "Diferencia en cambio";
                    }
                case 29945:
                    {
                        return "Activo fijo";
                    }
                case 29947:
                    {
                        return "Listado de activos fijos";
                    }
                case 29949:
                    {
                        return "Comprobante contable";
                    }
                // 29950 to 29954 are five consecutive messages of the form "the X account has
                // movements", each for a different account role. 29980 to 29984 mirror them with
                // "is of another type in another group".
                case 29950:
                    {
                        return "La cuenta valor compra tiene movimientos.";
                    }
                case 29951:
                    {
                        return "La cuenta depreciación tiene movimientos.";
                    }
                case 29952:
                    {
                        return "La cuenta gastos de depreciación tiene movimientos.";
                    }
                case 29953:
                    {
                        return "La cuenta de depreciación diferencia NIIF tiene movimientos.";
                    }
                case 29954:
                    {
                        return "La cuenta gastos de depreciación diferencia NIIF tiene movimientos.";
                    }
                case 29955:
                    {
                        return "Las cuentas no deben manejar vencimientos.";
                    }
                case 29956:
                    {
                        return "El código está en uso por otro grupo.";
                    }
                case 29957:
                    {
                        return "La cuenta se debe usar en solo un tipo.";
                    }
                case 29958:
                    {
                        return "La cuenta padre no existe.";
                    }
                case 29959:
                    {
                        return "Debe eliminar los sub-auxiliares primero.";
                    }
                case 29960:
                    {
                        return "Los auxiliares o subauxiliares deben tener características similares: iguales tipos de cuenta y tipos de vencimiento.";
                    }
                case 29961:
                    {
                        return "La cuenta no tiene auxiliares o subauxiliares.";
                    }
                case 29962:
                    {
                        return "El centro de costo padre no existe.";
                    }
                case 29963:
                    {
                        return "Ocurrió un error al recalcular los saldos de la cuenta";
                    }
                case 29964:
                    {
                        return "Ocurrió un error al crear el auxiliar/subauxiliar.";
                    }
                case 29965:
                    {
                        return "Código contable";
                    }
                case 29966:
                    {
                        return "Secuencia";
                    }
                case 29967:
                    {
                        return "Fecha elaboración";
                    }
                case 29968:
                    {
                        return "Identificación";
                    }
                case 29969:
                    {
                        return "Débito";
                    }
                case 29970:
                    {
                        return "Saldo Movimiento";
                    }
                case 29971:
                    {
                        return "Ocurrió un error al borrar centros de costo marcados para eliminación.";
                    }
                case 29972:
                    {
                        return "Pagos de nomina";
                    }
                case 29973:
                    {
                        return "Modelo de factura";
                    }
                case 29974:
                    {
                        return "Traslado de dinero";
                    }
                case 29975:
                    {
                        return "Gasto de nómina ";
                    }
                case 29976:
                    {
                        return "No se puede eliminar el ítem porque está relacionado con otro registro.";
                    }
                case 29977:
                    {
                        return "No se puede eliminar el centro de costo porque tiene transacciones asociadas.";
                    }
                case 29978:
                    {
                        return "El registro que desea guardar ya existe. Por favor revise las condiciones para que no se repita.";
                    }
                // Formatting with a code value such as "A1" gives "El código A1 ya está en uso.
                // Por favor modifícalo." The single quotes and accents pass through string.Format
                // untouched.
                case 29979:
                    {
                        return "El código {0} ya está en uso. Por favor modifícalo.";
                    }
                case 29980:
                    {
                        return "La cuenta de valor de compra es de otro tipo en otro grupo.";
                    }
                case 29981:
                    {
                        return "La cuenta depreciación es de otro tipo en otro grupo.";
                    }
                case 29982:
                    {
                        return "La cuenta gastos de depreciación es de otro tipo en otro grupo.";
                    }
                case 29983:
                    {
                        return "La cuenta de depreciación diferencia NIIF es de otro tipo en otro grupo.";
                    }
                case 29984:
                    {
                        return "La cuenta gastos de depreciación diferencia NIIF es de otro tipo en otro grupo.";
                    }
                case 29985:
                    {
                        return "Faltan datos obligatorios.";
                    }
                case 29987:
                    {
                        return "Centro de costos";
                    }
                case 29990:
                    {
                        return "Movimiento por cuenta contable";
                    }
                // 29991 to 29998 repeat the movements and other-type pattern of 29950 onward, but
                // for four inventory-group account roles.
                case 29991:
                    {
                        return "La cuenta de inventario tiene movimientos.";
                    }
                case 29992:
                    {
                        return "La cuenta de costo tiene movimientos.";
                    }
                case 29993:
                    {
                        return "La cuenta de devolución tiene movimientos.";
                    }
                case 29994:
                    {
                        return "La cuenta de ventas tiene movimientos.";
                    }
                case 29995:
                    {
                        return "La cuenta de inventario es de otro tipo en otro grupo.";
                    }
                case 29996:
                    {
                        return "La cuenta costo es de otro tipo en otro grupo.";
                    }
                case 29997:
                    {
                        return "La cuenta de devolución es de otro tipo en otro grupo.";
                    }
                case 29998:
                    {
                        return "La cuenta de ventas es de otro tipo en otro grupo.";
                    }
                // {0} is wrapped in HTML strong tags, so the account value appears bold only when
                // the result is rendered as HTML. The text is not HTML-encoded here, so a value
                // containing markup characters is inserted as they are.
                case 29999:
                    {
                        return "La cuenta contable <strong>{0}</strong> no puede ser utilizado porque tiene movimientos.";
                    }
                // This has two items: {0}, inside strong tags, for the account, and {1} for what
                // it is related to. Formatting it with "1105" and "impuestos" gives "La cuenta
                // contable <strong>1105</strong> no puede ser utilizado porque está relacionado
                // con impuestos."
                case 30000:
                    {
                        return "La cuenta contable <strong>{0}</strong> no puede ser utilizado porque está relacionado con {1}.";
                    }
                case 30005:
                    {
                        return "No se puede eliminar el registro. Por favor consulte con el área de soporte.";
                    }
                // This is a single-item message. Formatting it with "Caja" gives "La descripción
                // Caja ya está en uso. Por favor modifícala."
                case 30008:
                    {
                        return "La descripción {0} ya está en uso. Por favor modifícala.";
                    }
                case 30009:
                    {
                        return "No puedes utilizar una cuenta contable en más de un campo del mismo impuesto.";
                    }
                case 30010:
                    {
                        return "Movimiento contable";
                    }
                // Items {0} and {1} take an entity name and an id. Formatting it with "producto"
                // and 42 gives "No se encontraron registros para producto con id 42". Supplying
                // only one argument throws FormatException.
                case 30011:
                    {
                        return "No se encontraron registros para {0} con id {1}";
                    }
                // This uses the same two items as 30011 and adds the suffix "para actualizar".
                case 30012:
                    {
                        return "No se encontraron registros para {0} con id {1} para actualizar";
                    }
                // 30013 and 30014 take only {0}, the entity name, while 30015 and 30016 take {0}
                // as a detail appended after a comma.
                case 30013:
                    {
                        return "No es posible crear el registro para {0} con los datos suministrados";
                    }
                case 30014:
                    {
                        return "No es posible actualizar el registro para {0} con los datos suministrados";
                    }
                case 30015:
                    {
                        return "El modelo esperado no fue recibido, {0}";
                    }
                case 30016:
                    {
                        return "El objeto enviado no es válido, {0}";
                    }
                case 30017:
                    {
                        return "La cotización tiene una factura relacionada y no se puede editar.";
                    }
                case 30018:
                    {
                        return "El contacto no pertenece al tercero.";
                    }
                case 30019:
                    {
                        return "Error al conectarse al servicio de seguridad";
                    }
                case 30020:
                    {
                        return "Error al validar el usuario en el servicio de seguridad";
                    }
                case 30021:
                    {
                        return "La empresa no usa POS.";
                    }
                case 30022:
                    {
                        return "La empresa excede el número de terminales POS disponibles";
                    }
                case 30023:
                    {
                        return "La configuración ya se encuentra en uso.";
                    }
                case 30024:
                    {
                        return "Método no permitido";
                    }
                case 30025:
                    {
                        return "La fecha de elaboración enviada no es válida, está bloqueada por el administrador";
                    }
                case 30026:
                    {
                        return "Debe tener al menos 1 registro en la grilla para guardar el comprobante";
                    }
                case 30027:
                    {
                        return "El número del comprobante es requerido";
                    }
                // The message text itself states that the accepted nature values are 1 and -1.
                // This method only returns the wording and checks nothing.
                case 30028:
                    {
                        return "El valor del campo naturaleza debito ó credito no es valido, debe enviar 1 o -1 respectivamente";
                    }
                // Plain message with no items. It reports unequal debit and credit totals, and
                // whatever performs that comparison lies outside this method.
                case 30029:
                    {
                        return "Comprobante descuadrado, existen diferencias entre debito y credito";
                    }
                case 30030:
                    {
                        return "El producto es requerido porque la cuenta esta marcada como inventariable";
                    }
                case 30031:
                    {
                        return "La bodega es requerida porque la cuenta esta marcada como inventariable y la empresa maneja bodegas.";
                    }
                case 30032:
                    {
                        return "Cuenta contable es requerido";
                    }
                case 30033:
                    {
                        return "Tercero es requerido";
                    }
                case 30034:
                    {
                        return "La fecha de elaboración del comprobante es requerida";
                    }
                case 30035:
                    {
                        return "El tipo de comprobante es requerido";
                    }
                case 30036:
                    {
                        return "Activo fijo es requerido";
                    }
                case 30037:
                    {
                        return "Impuesto es requerido";
                    }
                case 30038:
                    {
                        return "El valor de la tasa de cambio es requerido";
                    }
                case 30039:
                    {
                        return "La cuenta contable esta inactiva o no existe";
                    }
                case 30040:
                    {
                        return "Detalle de vencimiento es requerido";
                    }
                case 30041:
                    {
                        return "Id del comprobante es requerido";
                    }
                case 30042:
                    {
                        return "El comprobante no existe o está anulado";
                    }
                case 30043:
                    {
                        return "La fecha del período de cierre no es válida por el período fiscal";
                    }
                case 30044:
                    {
                        return "Error opción sin implementar";
                    }
                // {0} receives the account list as one value. Formatting it with "1105, 1110"
                // gives "No es posible cambiar las cuentas 1105, 1110, porque tienen movimientos."
                case 30045:
                    {
                        return "No es posible cambiar las cuentas {0}, porque tienen movimientos.";
                    }
                case 30046:
                    {
                        return "Concepto detallado con manejo de impuestos, debe enviar la base del impuesto.";
                    }
                case 30047:
                    {
                        return "Las cuentas contables ya tienen movimientos";
                    }
                case 30055:
                    {
                        return "Vigencia";
                    }
                case 30056:
                    {
                        return "Movimiento de tercero por cuenta contable";
                    }
                case 30057:
                    {
                        return "La cuenta contable no puede ser eliminada, porque tiene movimientos.";
                    }
                // Single item placed after "relación con". Formatting it with "impuestos" ends the
                // sentence with "relación con impuestos."
                case 30058:
                    {
                        return "La cuenta contable no puede ser eliminada, porque tiene relación con {0}.";
                    }
                case 30059:
                    {
                        return "Movimientos por vencimientos";
                    }
                case 30060:
                    {
                        return "El grupo ya tiene activos asociados";
                    }
                case 30061:
                    {
                        return "El tercero seleccionado no existe";
                    }
                case 30062:
                    {
                        return "El centro de costo no existe";
                    }
                case 30063:
                    {
                        return "El producto no existe";
                    }
                case 30064:
                    {
                        return "La bodega no existe";
                    }
                case 30065:
                    {
                        return "El activo fijo no existe";
                    }
                case 30066:
                    {
                        return "El impuesto no existe";
                    }
                case 30067:
                    {
                        return "La cuenta contable no existe";
                    }
                case 30068:
                    {
                        return "Tipos de comprobante contable";
                    }
                case 30069:
                    {
                        return "Detalle vencimiento";
                    }
                case 30070:
                    {
                        return "El impuesto no puede ser eliminado, porque tiene movimientos.";
                    }
                case 30071:
                    {
                        return "Movimiento centro de costo por cuenta contable";
                    }
                case 30072:
                    {
                        return "Subcentro";
                    }
                case 30073:
                    {
                        return "Cantidad inicial";
                    }
                case 30074:
                    {
                        return "Cantidad entrada";
                    }
                case 30075:
                    {
                        return "Cantidad salida";
                    }
                case 30076:
                    {
                        return "Valor inicial";
                    }
                case 30077:
                    {
                        return "Valor entrada";
                    }
                case 30078:
                    {
                        return "Valor salida";
                    }
                case 30079:
                    {
                        return "Saldo valor";
                    }
                case 30090:
                    {
                        return "Descripción del item es requerido";
                    }
                case 30091:
                    {
                        return "Movimiento de productos por bodegas";
                    }
                case 30092:
                    {
                        return "El detalle no tiene relación con la cuenta contable seleccionada";
                    }
                case 30094:
                    {
                        return "Movimiento de proveedores por cuenta contable";
                    }
                case 30095:
                    {
                        return "Vencimiento";
                    }
                // Labels 30093 and 30096 appear out of numeric order among 30095 to 30100.
                // Matching is by value, so this is harmless.
                case 30093:
                    {
                        return "Movimiento de activos fijos";
                    }
                case 30097:
                    {
                        return "Código activo fijo";
                    }
                case 30098:
                    {
                        return "Nombre activo fijo";
                    }
                case 30099:
                    {
                        return "Código cuenta contable";
                    }
                case 30096:
                    {
                        return "Nombre cuenta contable";
                    }
                case 30100:
                    {
                        return "Grupo activo fijo";
                    }
                case 30104:
                    {
                        return "Movimiento de cartera por cuenta contable";
                    }
                // Two items, each wrapped in strong tags: {0} for the account and {1} for the tax
                // type. The result is meant for HTML output.
                case 30106:
                    {
                        return "La cuenta contable <strong>{0}</strong> no puede ser utilizado porque fue seleccionado para el tipo de impuesto <strong>{1}</strong>.";
                    }
                case 30108:
                    {
                        return "Tasa";
                    }
                // {0} sits inside parentheses. Formatting it with "CC-01" gives "El subcentro de
                // costo (CC-01), ya ha sido eliminado."
                case 30115:
                    {
                        return "El subcentro de costo ({0}), ya ha sido eliminado.";
                    }
                case 30119:
                    {
                        return "Lista de precio por moneda";
                    }
                case 30122:
                    {
                        return "Código del comprobante";
                    }
                case 30123:
                    {
                        return "Título comprobante";
                    }
                // Four items: {0} for the voucher, {1} for a CSS colour inside an inline style,
                // {2} for the coloured word, and {3} for who acted. Formatting it with "CC-7",
                // "green", "actualizada" and "admin" gives "Comprobante contable CC-7 <span
                // style='color:green;'>actualizada</span> por admin". With fewer than four
                // arguments, string.Format throws FormatException.
                case 30132:
                    {
                        return "Comprobante contable {0} <span style='color:{1};'>{2}</span> por {3}";
                    }
                // A single lowercase word, which reads as a fragment for insertion into a longer
                // sentence rather than a standalone caption.
                case 30133:
                    {
                        return "actualizada";
                    }
                // Single item appended after the word "fecha". Without formatting, the literal {0}
                // is shown.
                case 30136:
                    {
                        return "No es posible guardar por bloqueo de fecha {0}";
                    }
                // Same text as 26331 under a separate label.
                case 30140:
                    {
                        return "Crear nuevo tipo de comprobante";
                    }
                case 30141:
                    {
                        return "Error de configuración de producto, falta grupo de inventario o el producto fue eliminado. Por favor verifica.";
                    }
                case 30142:
                    {
                        return "Faltan las cuentas contables en el grupo de inventario.";
                    }
                case 30143:
                    {
                        return "Error configuración de impuesto, no tiene cuenta contable de ventas configurada";
                    }
                case 30144:
                    {
                        return "Error configuración de impuesto, no tiene cuenta contable compras configurada";
                    }
                case 30145:
                    {
                        return "Error configuración de impuesto, no tiene cuenta contable nota credito configurada";
                    }
                case 30146:
                    {
                        return "Error configuración de impuesto, no tiene cuenta contable nota debito configurada";
                    }
                case 30147:
                    {
                        return "La cuenta contable no está configurado como de ventas";
                    }
                case 30148:
                    {
                        return "La cuenta contable no está configurado como Grupo de activo fijo Valor de compra";
                    }
                case 30149:
                    {
                        return "La cuenta contable no está configurado como Grupo de activo fijo Depreciación ";
                    }
                case 30150:
                    {
                        return "La cuenta contable no está configurado como Grupo de activo fijo Gastos de Depreciación";
                    }
                case 30151:
                    {
                        return "La cuenta contable no está configurado como Grupo de activo fijo Diferencia NIIF Depreciación";
                    }
                case 30152:
                    {
                        return "La cuenta contable no está configurado como Grupo de activo fijo Diferencia NIIF Gastos de Depreciación";
                    }
                case 30153:
                    {
                        return "La cuenta contable no está configurado como Grupo de inventarios - Inventario";
                    }
                case 30154:
                    {
                        return "La cuenta contable no está configurado como Grupo de inventarios - Costo";
                    }
                case 30155:
                    {
                        return "La cuenta contable no está configurado como Grupo de inventarios - Ventas";
                    }
                case 30156:
                    {
                        return "La cuenta contable no está configurado como Grupo de inventarios - Devolución";
                    }
                case 30157:
                    {
                        return "La cuenta contable no está configurado como Impuestos - Ventas";
                    }
                case 30158:
                    {
                        return "La cuenta contable no está configurado como Impuestos- Compras";
                    }
                case 30159:
                    {
                        return "La cuenta contable no está configurado como Impuestos - Devolucion ventas";
                    }
                case 30160:
                    {
                        return "La cuenta contable no está configurado como Impuestos- Devolución compras";
                    }
                case 30161:
                    {
                        return "La cuenta contable no está configurado como Formas de pago";
                    }
                case 30162:
                    {
                        return "Medio de pago obligatorio";
                    }
                case 30163:
                    {
                        return "Inconsistencia en la configuración del medio de pago o su cuenta contable asociada";
                    }
                case 30164:
                    {
                        return "Fecha vencimiento";
                    }
                case 30165:
                    {
                        return "Movimiento por detalle vencimiento";
                    }
                case 30166:
                    {
                        return "Tasa de cambio";
                    }
                case 30167:
                    {
                        return "Comprobante contable No.";
                    }
                case 30168:
                    {
                        return "Inconsistencia en la configuración de la cuenta contable de descuentos del tipo de factura";
                    }
                case 30176:
                    {
                        return "El tercero seleccionado está inactivo";
                    }
                // Three items: {0} document, {1} instalment number and {2} due point. The literal
                // ends with "por", so an amount is expected to follow. Formatting it with "FV-1",
                // 3 and "X" gives "FV-1 - Cuota No. 3 vence el X por".
                case 30178:
                    {
                        return "{0} - Cuota No. {1} vence el {2} por";
                    }
                // Two items followed by a trailing "por". Formatting it with "FV" and "12" gives
                // "Anticipo FV 12 por".
                case 30179:
                    {
                        return "Anticipo {0} {1} por";
                    }
                case 30180:
                    {
                        return "Reporte Tester - Prueba Controles";
                    }
                case 30181:
                    {
                        return "No es una cuenta marcada con vencimiento.";
                    }
                case 30182:
                    {
                        return "El valor abonado es mayor al valor del vencimiento";
                    }
                case 30183:
                    {
                        return "El valor recibido debe ser mayor de cero (0).";
                    }
                case 30184:
                    {
                        return "Tipo de recibo es obligatorio.";
                    }
                case 30185:
                    {
                        return "La cuenta maneja vencimiento.";
                    }
                // Formatting it with "Ingresos" gives "La cuenta no pertenece a la categoría
                // Ingresos".
                case 30186:
                    {
                        return "La cuenta no pertenece a la categoría {0}";
                    }
                case 30187:
                    {
                        return "La forma de pago no existe";
                    }
                case 30192:
                    {
                        return "Base gravados";
                    }
                case 30193:
                    {
                        return "Base excentos";
                    }
                case 30194:
                    {
                        return "IVA";
                    }
                case 30195:
                    {
                        return "Porcentaje IVA";
                    }
                case 30196:
                    {
                        return "Impoconsumo";
                    }
                case 30197:
                    {
                        return "Libro oficial de ventas ";
                    }
                case 30198:
                    {
                        return "El centro de costo se encuentra inactivo";
                    }
                // 30199 to 30202 return four abbreviated column captions on consecutive IDs. The
                // abbreviations are returned as written, with no expansion.
                case 30199:
                    {
                        return "Cta";
                    }
                case 30200:
                    {
                        return "SubCta";
                    }
                case 30201:
                    {
                        return "Aux";
                    }
                case 30202:
                    {
                        return "SubAux";
                    }
                case 30203:
                    {
                        return "Parcial";
                    }
                case 30204:
                    {
                        return "Libro de inventarios y balance";
                    }
                case 30205:
                    {
                        return "Libros Oficiales";
                    }
                case 30206:
                    {
                        return "Cuenta de anticipo no configurada.";
                    }
                case 30207:
                    {
                        return "Libro diario";
                    }
                case 30208:
                    {
                        return "Año fiscal";
                    }
                case 30209:
                    {
                        return "Detalle tercero en conceptos sin vencimientos";
                    }
                case 30210:
                    {
                        return "No. Página inicial";
                    }
                case 30211:
                    {
                        return "Libro diario resumido";
                    }
                case 30212:
                    {
                        return "Libro Mayor y Balance";
                    }
                case 30213:
                    {
                        return "Saldo Mes Anterior Débito";
                    }
                case 30214:
                    {
                        return "Saldo mes Anterior Crédito";
                    }
                case 30215:
                    {
                        return "Movimiento del mes Débito";
                    }
                case 30216:
                    {
                        return "Movimiento del mes Crédito";
                    }
                case 30217:
                    {
                        return "Saldo Débito";
                    }
                case 30218:
                    {
                        return "Saldo Crédito";
                    }
                case 30219:
                    {
                        return "Nivel de presentación";
                    }
                case 30220:
                    {
                        return "Libro oficial de compras";
                    }
                case 30221:
                    {
                        return "Concepto de ajuste es obligatorio";
                    }
                case 30223:
                    {
                        return "Cuenta contable no esta marcado como vencimiento de proveedor";
                    }
                case 30225:
                    {
                        return "Titular";
                    }
                // 30224 comes after 30225. Ordering is irrelevant to the switch.
                case 30224:
                    {
                        return "La cuenta contable por defecto (Cuenta puente de saldo iniciales) no existe";
                    }
                case 30227:
                    {
                        return "La cuenta no puede ser de inventarios.";
                    }
                case 30228:
                    {
                        return "La cuenta no puede ser de activos fijos.";
                    }
                // IDs 30231 to 30379 return plural currency names. In the shown pairs each lines
                // up with a singular entry 4231 lower: 26043 pairs with 30274, and 26142 pairs
                // with 30373. That offset is only an observed pattern, so adding a currency means
                // adding both labels by hand.
                case 30231:
                    {
                        return "Dirhams de los Emiratos Árabes Unidos";
                    }
                case 30232:
                    {
                        return "Afganis afganos";
                    }
                case 30233:
                    {
                        return "Leke Albanés";
                    }
                case 30234:
                    {
                        return "Drams Armenios";
                    }
                case 30235:
                    {
                        return "Florines Antillanos Neerlandeses";
                    }
                case 30236:
                    {
                        return "Kwanzas Angoleñas";
                    }
                case 30237:
                    {
                        return "Pesos Argentinos";
                    }
                case 30238:
                    {
                        return "Dólares Australianos";
                    }
                case 30239:
                    {
                        return "Florines Arubeños";
                    }
                case 30240:
                    {
                        return "Manats Azerbaiyanos";
                    }
                case 30241:
                    {
                        return "Marcos convertibles de Bosnia y Herzegovina";
                    }
                case 30242:
                    {
                        return "Dólares de Barbados ";
                    }
                case 30243:
                    {
                        return "Takas de Bangladesh";
                    }
                case 30244:
                    {
                        return "Levs búlgaros";
                    }
                case 30245:
                    {
                        return "Dinares de Bahrein";
                    }
                case 30246:
                    {
                        return "Francos Burundeses";
                    }
                case 30247:
                    {
                        return "Dólares de Bermudas";
                    }
                case 30248:
                    {
                        return "Dólares de Brunei";
                    }
                case 30249:
                    {
                        return "Bolivianos";
                    }
                case 30250:
                    {
                        return "Reales Brasileños";
                    }
                case 30251:
                    {
                        return "Dólares Bahameños";
                    }
                case 30252:
                    {
                        return "Ngultrums de Bután";
                    }
                case 30253:
                    {
                        return "Pulas de Botswana";
                    }
                case 30254:
                    {
                        return "Rublos Bielorrusos";
                    }
                case 30255:
                    {
                        return "Dólares de Belice";
                    }
                case 30256:
                    {
                        return "Dólares Canadienses";
                    }
                case 30257:
                    {
                        return "Francos Congoleños";
                    }
                case 30258:
                    {
                        return "Francos Suizos";
                    }
                case 30259:
                    {
                        return "Pesos Chilenos";
                    }
                case 30260:
                    {
                        return "Yuanes Chinos";
                    }
                case 30261:
                    {
                        return "Pesos Colombianos";
                    }
                case 30262:
                    {
                        return "Colones Costarricenses";
                    }
                case 30263:
                    {
                        return "Pesos Cubanos convertibles";
                    }
                case 30264:
                    {
                        return "Pesos Cubanos ";
                    }
                case 30265:
                    {
                        return "Escudos Caboverdianos ";
                    }
                case 30266:
                    {
                        return "Koruny Checa";
                    }
                case 30267:
                    {
                        return "Francos Yibutianos";
                    }
                case 30268:
                    {
                        return "Coronas Danesas";
                    }
                case 30269:
                    {
                        return "Pesos Dominicanos";
                    }
                case 30270:
                    {
                        return "Dinares Argelinos";
                    }
                case 30271:
                    {
                        return "Libras Egipcias";
                    }
                case 30272:
                    {
                        return "Nakfas  de Eritrea";
                    }
                case 30273:
                    {
                        return "Birrs etiopes";
                    }
                case 30274:
                    {
                        return "Euros";
                    }
                case 30275:
                    {
                        return "Dólares Fiyianos";
                    }
                case 30276:
                    {
                        return "Libras Malvinenses";
                    }
                case 30277:
                    {
                        return "Libras Esterlinas";
                    }
                case 30278:
                    {
                        return "Laris Georgianos";
                    }
                case 30279:
                    {
                        return "Cedis Ghaneses";
                    }
                case 30280:
                    {
                        return "Libras de Gibraltar";
                    }
                case 30281:
                    {
                        return "Dalasis Gambianos";
                    }
                case 30282:
                    {
                        return "Francos Guineanos";
                    }
                case 30283:
                    {
                        return "Quetzales Guatemaltecos";
                    }
                case 30284:
                    {
                        return "Dólares Guyaneses";
                    }
                case 30285:
                    {
                        return "Dólares de Hong Kong";
                    }
                case 30286:
                    {
                        return "Lempiras Hondureñas";
                    }
                case 30287:
                    {
                        return "Kunas Croatas";
                    }
                case 30288:
                    {
                        return "Gourdes Haitianos";
                    }
                case 30289:
                    {
                        return "Forintos Hungaros";
                    }
                case 30290:
                    {
                        return "Rupiahs Indonesias";
                    }
                case 30291:
                    {
                        return "Nuevos shéquel Israeli";
                    }
                case 30292:
                    {
                        return "Rupias Indias";
                    }
                case 30293:
                    {
                        return "Dínares Iraquíes";
                    }
                case 30294:
                    {
                        return "Rials Iranis";
                    }
                case 30295:
                    {
                        return "Kronas Islandesas";
                    }
                case 30296:
                    {
                        return "Dólares Jamaicanos";
                    }
                case 30297:
                    {
                        return "Dinares Jordanos";
                    }
                case 30298:
                    {
                        return "Yenes Japoneses";
                    }
                case 30299:
                    {
                        return "Chelínes Kenianos";
                    }
                case 30300:
                    {
                        return "Som Kirguís";
                    }
                case 30301:
                    {
                        return "Rieles Camboyanos";
                    }
                case 30302:
                    {
                        return "Francos Comorianos";
                    }
                case 30303:
                    {
                        return "Wons Norcoreanos";
                    }
                case 30304:
                    {
                        return "Won Surcoreanos";
                    }
                case 30305:
                    {
                        return "Dinares Kawaities";
                    }
                case 30306:
                    {
                        return "Dólares Caimanes";
                    }
                case 30307:
                    {
                        return "Tenge kazajo";
                    }
                case 30308:
                    {
                        return "Kip Lao";
                    }
                case 30309:
                    {
                        return "Libras Libanesas";
                    }
                case 30310:
                    {
                        return "Rupias de Sri Lanka";
                    }
                case 30311:
                    {
                        return "Dólares Liberianos";
                    }
                case 30312:
                    {
                        return "Maloti Lesotense";
                    }
                case 30313:
                    {
                        return "Litas Lituanas";
                    }
                case 30314:
                    {
                        return "Dinares Libios";
                    }
                case 30315:
                    {
                        return "Darahim Marroquí";
                    }
                case 30316:
                    {
                        return "Leí Maldavo";
                    }
                case 30317:
                    {
                        return "Ariary Malgache";
                    }
                case 30318:
                    {
                        return "Denares Macedonios";
                    }
                case 30319:
                    {
                        return "Kyat Birmano";
                    }
                case 30320:
                    {
                        return "Tughriks  Mongol";
                    }
                case 30321:
                    {
                        return "Patacas de Macao ";
                    }
                case 30322:
                    {
                        return "Ouguiyas de Mauritana";
                    }
                case 30323:
                    {
                        return "Rupias Mauricianas";
                    }
                case 30324:
                    {
                        return "Rufiyaa Maldivas";
                    }
                case 30325:
                    {
                        return "Kwacha Malauí";
                    }
                case 30326:
                    {
                        return "Pesos Mexicanos";
                    }
                case 30327:
                    {
                        return "Ringgit Malayos";
                    }
                case 30328:
                    {
                        return "Mericales Mozambique";
                    }
                case 30329:
                    {
                        return "Dólares Namibio";
                    }
                case 30330:
                    {
                        return "Nairas Nigerianas";
                    }
                case 30331:
                    {
                        return "Códobas Nicaguarenses";
                    }
                case 30332:
                    {
                        return "Coronas Noruegas";
                    }
                case 30333:
                    {
                        return "Rupias Nepalesas";
                    }
                case 30334:
                    {
                        return "Dólares Neozelandéses";
                    }
                case 30335:
                    {
                        return "Rials Omaníes";
                    }
                case 30336:
                    {
                        return "Balboas Panameños";
                    }
                case 30337:
                    {
                        return "Nuevos Soles Peruanos";
                    }
                case 30338:
                    {
                        return "Kina de Papúa Nueva Guinea";
                    }
                case 30339:
                    {
                        return "Pesos Filipinos";
                    }
                case 30340:
                    {
                        return "Rupias Pakistanies";
                    }
                case 30341:
                    {
                        return "zlotych Polacos";
                    }
                case 30342:
                    {
                        return "Guaranies Paraguayos ";
                    }
                case 30343:
                    {
                        return "Riales Qataríes";
                    }
                case 30344:
                    {
                        return "leí Rumano";
                    }
                // Plural partner of 26114 (26114 + 4231 = 30345). Here the country adjective is
                // present.
                case 30345:
                    {
                        return "Dinares Serbios ";
                    }
                case 30346:
                    {
                        return "Rublos Rusos";
                    }
                case 30347:
                    {
                        return "Francos Ruandeses ";
                    }
                case 30348:
                    {
                        return "Riyal Saudí";
                    }
                case 30349:
                    {
                        return "Dólares de las Islas Salomón ";
                    }
                case 30350:
                    {
                        return "Rupias de Seychelles";
                    }
                case 30351:
                    {
                        return "Dinares Sudaneses";
                    }
                case 30352:
                    {
                        return "Coronas Suecas ";
                    }
                case 30353:
                    {
                        return "Dólares de Singapur";
                    }
                case 30354:
                    {
                        return "Libras de Santa Helena";
                    }
                case 30355:
                    {
                        return "Leones de Sieera Leona";
                    }
                case 30356:
                    {
                        return "Chelines Somalíes";
                    }
                case 30357:
                    {
                        return "Dólares Surinameses";
                    }
                // Plural partner of 26127 (26127 + 4231 = 30358). Its text names a different
                // qualifier than the bare singular word.
                case 30358:
                    {
                        return "Libras Sudanesas del Sur";
                    }
                case 30359:
                    {
                        return "Dobras de santo Tomé y Príncipe";
                    }
                case 30360:
                    {
                        return "Libras Sirias";
                    }
                case 30361:
                    {
                        return "Emalangeni \u00A0Suazi";
                    }
                case 30362:
                    {
                        return "Bahts Tailandeses";
                    }
                case 30363:
                    {
                        return "Somonis de Tayik";
                    }
                case 30364:
                    {
                        return "Manat Turcomano";
                    }
                case 30365:
                    {
                        return "Dinares Tunecinos";
                    }
                // As with 26135, the doubled apostrophe is returned as two characters.
                case 30366:
                    {
                        return "Pa''angas de Tongano";
                    }
                case 30367:
                    {
                        return "Liras Turcas";
                    }
                case 30368:
                    {
                        return "Dólares de Trindad y Tobago";
                    }
                case 30369:
                    {
                        return "Dólares Taiwaneses";
                    }
                case 30370:
                    {
                        return "Chelines Tanzanos";
                    }
                case 30371:
                    {
                        return "Grivnas Ucranianas";
                    }
                case 30372:
                    {
                        return "Chelines Ugandeses";
                    }
                case 30373:
                    {
                        return "Dólares Estadounidenses";
                    }
                case 30374:
                    {
                        return "Pesos Uruguayos";
                    }
                case 30375:
                    {
                        return "Som uzbeko";
                    }
                case 30376:
                    {
                        return "Bolívares fuertes Venezolanos";
                    }
                case 30377:
                    {
                        return "Dongs Vietnamitas";
                    }
                case 30378:
                    {
                        return "Vatu Vanuatense";
                    }
                case 30379:
                    {
                        return "Tala Samoana";
                    }
                // 30380 to 30386 extend past the paired range. Adding 4231 back would point to IDs
                // 26149 to 26155, which have no labels, so these plural names have no singular
                // partner here.
                case 30380:
                    {
                        return "Francos CFA de África Central";
                    }
                case 30381:
                    {
                        return "Dólares del Caribe Oriental";
                    }
                case 30382:
                    {
                        return "Francos CFA de África Occidental";
                    }
                case 30383:
                    {
                        return "Francos CFP";
                    }
                case 30384:
                    {
                        return "Rials Yenenies";
                    }
                case 30385:
                    {
                        return "Rands sudafricanos";
                    }
                case 30386:
                    {
                        return "Kwacha zambiano";
                    }
                // 30389 to 30396 return eight consecutive reason texts, each a full phrase. They
                // are independent entries.
                case 30389:
                    {
                        return "Devolución de parte de los bienes; no aceptación de partes del servicio";
                    }
                case 30390:
                    {
                        return "Anulación de factura electrónica";
                    }
                case 30391:
                    {
                        return "Rebaja total aplicada";
                    }
                case 30392:
                    {
                        return "Descuento total aplicado";
                    }
                case 30393:
                    {
                        return "Rescisión: nulidad por falta de requisitos";
                    }
                case 30394:
                    {
                        return "Intereses";
                    }
                case 30395:
                    {
                        return "Gastos por cobrar";
                    }
                case 30396:
                    {
                        return "Cambio del valor";
                    }
                case 30397:
                    {
                        return "La forma de pago esta inactiva.";
                    }
                case 30401:
                    {
                        return "Clave técnica de control";
                    }
                case 30403:
                    {
                        return "El comprobante no existe";
                    }
                case 30404:
                    {
                        return "No es posible cambiar la moneda en edición.";
                    }
                case 30405:
                    {
                        return "Valor anticipos";
                    }
                case 30406:
                    {
                        return "Cuenta contable de ajuste";
                    }
                case 30407:
                    {
                        return "En edición no es posible cambiar el tercero.";
                    }
                case 30408:
                    {
                        return "En edición no es posible cambiar el tipo de comprobante.";
                    }
                case 30409:
                    {
                        return "Movimiento de vencimientos cartera";
                    }
                case 30410:
                    {
                        return "Movimiento de vencimientos proveedores";
                    }
                case 30413:
                    {
                        return "Base gravada";
                    }
                // Formatting it with "FV-10" gives "El comprobante FV-10 ya existe, por favor
                // verifique el consecutivo".
                case 30414:
                    {
                        return "El comprobante {0} ya existe, por favor verifique el consecutivo";
                    }
                case 30415:
                    {
                        return "Fecha recibo";
                    }
                // {0} receives the maximum value as text. Formatting it with 999 yields "…El valor
                // máximo es: 999."
                case 30416:
                    {
                        return "Los valores totales del comprobante exceden la capacidad máxima permitida en la aplicación. El valor máximo es: {0}.";
                    }
                case 30417:
                    {
                        return "Titulo";
                    }
                case 30419:
                    {
                        return "Ventas a crédito";
                    }
                case 30423:
                    {
                        return "No. Comprobante";
                    }
                case 30425:
                    {
                        return "Grupo de inventario";
                    }
                case 30431:
                    {
                        return "Se ha producido una excepción al guardar el documento, excede la capacidad numérica máxima permitida.";
                    }
                case 30432:
                    {
                        return "Moneda local";
                    }
                case 30439:
                    {
                        return "Nivel de agrupación";
                    }
                case 30440:
                    {
                        return "Relación con";
                    }
                case 30441:
                    {
                        return "Maneja vtos";
                    }
                case 30442:
                    {
                        return "Diferencia NIIF";
                    }
                // The item number attaches directly after "#". Formatting it with 3 gives "Los
                // valores del ítem #3 exceden…". Compare 30650, where a space separates "#" and
                // the item.
                case 30443:
                    {
                        return "Los valores del ítem #{0} exceden la capacidad máxima permitida en la aplicación.";
                    }
                case 30447:
                    {
                        return "Fecha de creación";
                    }
                case 30448:
                    {
                        return "Sigla Moneda";
                    }
                case 30461:
                    {
                        return "Facturas de venta y Notas crédito";
                    }
                case 30462:
                    {
                        return "Resumen por forma de pago";
                    }
                // 30474 to 30482 return nine recurrence frequency captions, from daily to yearly,
                // in ascending interval order by ID.
                case 30474:
                    {
                        return "Diario";
                    }
                case 30475:
                    {
                        return "Semanal";
                    }
                case 30476:
                    {
                        return "Cada dos semanas";
                    }
                case 30477:
                    {
                        return "Cada tres semanas";
                    }
                case 30478:
                    {
                        return "Mensual";
                    }
                case 30479:
                    {
                        return "Cada dos meses";
                    }
                case 30480:
                    {
                        return "Cada tres meses";
                    }
                case 30481:
                    {
                        return "Cada seis meses";
                    }
                case 30482:
                    {
                        return "Anual";
                    }
                case 30485:
                    {
                        return "Contabilización ";
                    }
                case 30486:
                    {
                        return "Debito Extranjero";
                    }
                case 30487:
                    {
                        return "Crédito Extranjero";
                    }
                case 30488:
                    {
                        return "Ver comprobante";
                    }
                case 30489:
                    {
                        return "Búsqueda de facturas de venta";
                    }
                case 30490:
                    {
                        return "Solo ventas pos";
                    }
                case 30494:
                    {
                        return "Cuentas por pagar por proveedor general";
                    }
                case 30495:
                    {
                        return "Cartera por cliente general";
                    }
                case 30497:
                    {
                        return "Edades de cartera detallado";
                    }
                case 30498:
                    {
                        return "Edades de cuentas por pagar detallado";
                    }
                case 30499:
                    {
                        return "Detalle vencimiento";
                    }
                case 30500:
                    {
                        return "No. cuota";
                    }
                case 30501:
                    {
                        return "Fecha vencimiento";
                    }
                case 30502:
                    {
                        return "Identificación";
                    }
                case 30503:
                    {
                        return "Sucursal";
                    }
                case 30504:
                    {
                        return "Cliente";
                    }
                case 30505:
                    {
                        return "Proveedor";
                    }
                case 30506:
                    {
                        return "Deuda por pagar";
                    }
                case 30507:
                    {
                        return "Deuda por cobrar";
                    }
                case 30508:
                    {
                        return "Valor anticipo";
                    }
                case 30509:
                    {
                        return "Saldo cartera";
                    }
                case 30510:
                    {
                        return "Saldo Proveedor";
                    }
                // 30511 to 30522 return twelve aging-bucket captions. They run from most overdue
                // (30511) through today (30517) to furthest ahead (30522), with IDs rising as days
                // overdue fall. The day ranges are text only, and no code here assigns amounts to
                // buckets.
                case 30511:
                    {
                        return "Vencido mas de 121";
                    }
                case 30512:
                    {
                        return "Vencido de 91-120";
                    }
                case 30513:
                    {
                        return "Vencido de 61-90";
                    }
                case 30514:
                    {
                        return "Vencido de 31-60";
                    }
                case 30515:
                    {
                        return "Vencido de 16-30";
                    }
                case 30516:
                    {
                        return "Vencido de 1-15";
                    }
                // This is the middle bucket of the aging sequence: six overdue captions come
                // before it and five not-yet-due captions after it.
                case 30517:
                    {
                        return "0 días (Hoy)";
                    }
                case 30518:
                    {
                        return "Por vencer 1-7";
                    }
                case 30519:
                    {
                        return "Por vencer 8-15";
                    }
                case 30520:
                    {
                        return "Por vencer 16-30";
                    }
                case 30521:
                    {
                        return "Por vencer 30-60";
                    }
                case 30522:
                    {
                        return "Por vencer mas de 61";
                    }
                case 30523:
                    {
                        return "Base exenta";
                    }
                case 30524:
                    {
                        return "Estado de vencimiento";
                    }
                case 30526:
                    {
                        return "Edades de cuentas por pagar por proveedor";
                    }
                case 30527:
                    {
                        return "No se permite la Edición del medio de pago";
                    }
                case 30529:
                    {
                        return "Edades de cartera por cliente";
                    }
                case 30535:
                    {
                        return "ModelType Invalido";
                    }
                case 30536:
                    {
                        return "Transacciones - Inventarios";
                    }
                case 30537:
                    {
                        return "Total cartera";
                    }
                case 30541:
                    {
                        return "Balance de prueba general";
                    }
                case 30542:
                    {
                        return "Incluye cuenta contable de diferencia fiscal";
                    }
                case 30543:
                    {
                        return "Movimiento débito";
                    }
                case 30544:
                    {
                        return "Movimiento crédito";
                    }
                case 30545:
                    {
                        return "Saldo final";
                    }
                case 30546:
                    {
                        return "Edades de cuentas por pagar";
                    }
                case 30547:
                    {
                        return "Comprobante electrónico";
                    }
                case 30548:
                    {
                        return "Tipo Comprobante";
                    }
                case 30549:
                    {
                        return "Número comprobante";
                    }
                case 30550:
                    {
                        return "Balance de prueba por tercero";
                    }
                case 30551:
                    {
                        return "Seguimiento comprobante por cliente";
                    }
                case 30552:
                    {
                        return "Prefijo Dian";
                    }
                case 30554:
                    {
                        return "Fecha de expiración desde";
                    }
                case 30555:
                    {
                        return "Fecha de expiración hasta";
                    }
                case 30556:
                    {
                        return "Tipo de factura";
                    }
                case 30557:
                    {
                        return "Cufe";
                    }
                case 30558:
                    {
                        return "Agrupa por Bodega";
                    }
                case 30559:
                    {
                        return "Fecha Corte";
                    }
                case 30560:
                    {
                        return "Código bodega";
                    }
                case 30561:
                    {
                        return "Nombre bodega";
                    }
                case 30562:
                    {
                        return "Nombre producto";
                    }
                case 30563:
                    {
                        return "Cartera por centro de costo";
                    }
                case 30564:
                    {
                        return "Saldos de productos";
                    }
                case 30565:
                    {
                        return "Asistente para conciliación fiscal";
                    }
                case 30566:
                    {
                        return "Balance de prueba por centro de costo";
                    }
                case 30567:
                    {
                        return "Resolución Dian";
                    }
                case 30569:
                    {
                        return "Búsqueda avanzada de clientes";
                    }
                case 30570:
                    {
                        return "Estado cliente";
                    }
                case 30571:
                    {
                        return "Estado contrato";
                    }
                case 30572:
                    {
                        return "Recibo de caja";
                    }
                case 30573:
                    {
                        return "Comprobantes contables recurrentes";
                    }
                case 30574:
                    {
                        return "Contables";
                    }
                case 30575:
                    {
                        return "Costeo";
                    }
                case 30576:
                    {
                        return "Factura de compra y Notas débito";
                    }
                case 30577:
                    {
                        return "Auditoria de comprobantes y catálogos";
                    }
                case 30578:
                    {
                        return "Informe de cuentas contables";
                    }
                case 30579:
                    {
                        return "Comprobantes contables";
                    }
                case 30580:
                    {
                        return "Pago Contado";
                    }
                case 30581:
                    {
                        return "Bod";
                    }
                case 30582:
                    {
                        return "Cant";
                    }
                case 30583:
                    {
                        return "Fecha impresión";
                    }
                case 30584:
                    {
                        return "Iniciar numeración en";
                    }
                case 30585:
                    {
                        return "Valor contable";
                    }
                case 30586:
                    {
                        return "Valor fiscal";
                    }
                case 30587:
                    {
                        return "Menor valor fiscal";
                    }
                case 30588:
                    {
                        return "Mayor valor fiscal";
                    }
                case 30590:
                    {
                        return "Colaboradores";
                    }
                case 30591:
                    {
                        return "Estado de situación financiera";
                    }
                case 30592:
                    {
                        return "Estado de resultado integral por función de gastos\u00A0";
                    }
                case 30593:
                    {
                        return "Estado de resultado integral por naturaleza de gasto";
                    }
                case 30594:
                    {
                        return "Esta gran funcionalidad esta en proceso de construcción y muy pronto la vas a tener en tu fensatix nube";
                    }
                case 30595:
                    {
                        return "Convertir usuario";
                    }
                case 30598:
                    {
                        return "Existe un vencimiento con el mismo prefijo y consecutivo con una moneda diferente.";
                    }
                case 30599:
                    {
                        return "Definición cuentas contables";
                    }
                case 30604:
                    {
                        return "Cliente OFE";
                    }
                case 30605:
                    {
                        return "Tipo Comprobante ERP";
                    }
                case 30606:
                    {
                        return "Consecutivo Doc. Electrónico";
                    }
                case 30607:
                    {
                        return "Prefijo Dian";
                    }
                case 30608:
                    {
                        return "Fecha/Hora Recepción";
                    }
                case 30609:
                    {
                        return "Nit OFE";
                    }
                case 30610:
                    {
                        return "Nombre OFE";
                    }
                case 30611:
                    {
                        return "Estado Envio Adquiriente";
                    }
                case 30612:
                    {
                        return "Estado Comprobante";
                    }
                case 30613:
                    {
                        return "Fecha Acuse Recibido";
                    }
                case 30614:
                    {
                        return "Motivo Rechazo";
                    }
                case 30615:
                    {
                        return "Fecha Aprobación Rechazo";
                    }
                case 30616:
                    {
                        return "La fecha y hora de emisión del comprobante es inválida, no existe o esta incompleta";
                    }
                case 30617:
                    {
                        return "Obligado a facturar: El tipo de persona debe ser numérico";
                    }
                case 30618:
                    {
                        return "Obligado a facturar: El tipo debe tener valores 1 para persona juridica ó 2 para personal natural";
                    }
                case 30619:
                    {
                        return "Obligado a facturar: El NIT es obligatorio";
                    }
                case 30620:
                    {
                        return "Obligado a facturar: El nombre/razón social es obligatorio";
                    }
                case 30621:
                    {
                        return "Obligado a facturar: El código de país es obligatorio";
                    }
                case 30622:
                    {
                        return "Obligado a facturar: El código de país es inválido";
                    }
                case 30623:
                    {
                        return "Obligado a facturar: La dirección es obligatoria";
                    }
                case 30624:
                    {
                        return "Obligado a facturar: El régimen al que pertenece es obligatorio";
                    }
                case 30625:
                    {
                        return "Obligado a facturar: La clasificación tributaria es inválida (Simplificado o Común)";
                    }
                case 30626:
                    {
                        return "El tercero es persona natural y debe tener al menos un nombre y un apellido";
                    }
                case 30627:
                    {
                        return "El NIT empresa debe ser númerico";
                    }
                case 30628:
                    {
                        return "La empresa debe ser persona juridica o persona natural";
                    }
                case 30629:
                    {
                        return "El NIT empresa es obligatorio";
                    }
                case 30630:
                    {
                        return "La empresa no tiene nombre/razón social";
                    }
                case 30631:
                    {
                        return "La empresa no tiene codigo de país y es obligatorio";
                    }
                case 30632:
                    {
                        return "El país de la empresa no tiene un codigo válido";
                    }
                case 30633:
                    {
                        return "La empresa no tiene dirección";
                    }
                case 30634:
                    {
                        return "La empresa no tiene relacionado el régimen de IVA al que pertenece";
                    }
                case 30635:
                    {
                        return "Empresa no tiene clasificación tributaria valida Siplificado o Común";
                    }
                case 30636:
                    {
                        return "La empresa es persona natural y debe tener al menos un nombre y un apellido";
                    }
                case 30637:
                    {
                        return "El tercero debe tener correo electrónico. Es necesario para entregar la factura";
                    }
                case 30638:
                    {
                        return "Adquiriente: El correo electrónico no tiene un formato válido";
                    }
                case 30639:
                    {
                        return "La factura no tiene el numero de autorización DIAN y es obligatorio";
                    }
                case 30640:
                    {
                        return "No es posible encontrar información relacionada al numero de autorización DIAN suministrado";
                    }
                case 30643:
                    {
                        return "Formato inválido del valor IVA";
                    }
                case 30644:
                    {
                        return "Formato inválido del valor base de IVA";
                    }
                case 30645:
                    {
                        return "Formato inválido del porcentaje de IVA";
                    }
                case 30646:
                    {
                        return "Formato inválido del valor INC";
                    }
                case 30647:
                    {
                        return "Formato inválido del valor base de INC";
                    }
                case 30648:
                    {
                        return "Formato inválido del porcentaje de INC";
                    }
                case 30649:
                    {
                        return "Uno o mas consecutivos son inválidos";
                    }
                // Here "#" and the item are separated by a space. Formatting it with 2 gives "La
                // cantidad del item # 2 esta vacía…". 30651 to 30653 follow the same pattern.
                case 30650:
                    {
                        return "La cantidad del item # {0} esta vacía o no tiene el formato correcto";
                    }
                case 30651:
                    {
                        return "El costo total del item # {0} esta vacía o no tiene el formato correcto";
                    }
                case 30652:
                    {
                        return "La descripción item # {0} esta vacía";
                    }
                case 30653:
                    {
                        return "El precio unitario del item # {0} esta vacía o no tiene el formato correcto";
                    }
                case 30654:
                    {
                        return "Uno o mas códigos de pago no tienen el formato correcto";
                    }
                case 30655:
                    {
                        return "Uno o mas códigos de pago son inválidos";
                    }
                case 30656:
                    {
                        return "El valor de cuota de uno o mas pagos no tiene el formato correcto";
                    }
                case 30657:
                    {
                        return "La fecha de vencimiento de uno o mas pagos no tiene el formato correcto";
                    }
                case 30658:
                    {
                        return "El numero de factura es inválido o no existe";
                    }
                case 30660:
                    {
                        return "La moneda suministrada es vacia o inválida";
                    }
                case 30661:
                    {
                        return "El total bruto de la factura esta vacío o no tiene el formato correcto";
                    }
                case 30662:
                    {
                        return "El total a pagar de la factura esta vacío o no tiene el formato correcto";
                    }
                case 30663:
                    {
                        return "Ya se registró un documento con una combinación de cosecutivo y prefijo mayor o igual";
                    }
                case 30664:
                    {
                        return "Código cuenta contable";
                    }
                case 30665:
                    {
                        return "Seguimiento, recepción y envío comprobantes DIAN ";
                    }
                case 30666:
                    {
                        return "Emitido por";
                    }
                case 30667:
                    {
                        return "Estado Comprobante";
                    }
                case 30673:
                    {
                        return "ERP Origen";
                    }
                case 30674:
                    {
                        return "Teléfono Usuario";
                    }
                case 30675:
                    {
                        return "Comprobantes detallados";
                    }
                case 30676:
                    {
                        return "Movimiento comprobantes contables";
                    }
                case 30677:
                    {
                        return "Movimiento de recibos de caja y pagos";
                    }
                case 30678:
                    {
                        return "Informe impuestos detallados";
                    }
                case 30679:
                    {
                        return "Consecutivo de comprobantes";
                    }
                case 30681:
                    {
                        return "Nombre del proveedor";
                    }
                case 30687:
                    {
                        return "Pagos";
                    }
                case 30688:
                    {
                        return "Ajuste Proveedor";
                    }
                case 30690:
                    {
                        return "Tipo transacción";
                    }
                case 30691:
                    {
                        return "Fecha creación";
                    }
                case 30692:
                    {
                        return "Fecha modificación";
                    }
                case 30693:
                    {
                        return "Referencia fábrica";
                    }
                case 30694:
                    {
                        return "Nombre vendedor";
                    }
                case 30695:
                    {
                        return "Forma pago";
                    }
                case 30696:
                    {
                        return "Creado por";
                    }
                case 30698:
                    {
                        return "Estado de situación financiera";
                    }
                case 30699:
                    {
                        return "Comparativo";
                    }
                // The literal begins with a space, so the returned caption starts with whitespace.
                // 30785 does the same.
                case 30700:
                    {
                        return " Estado de resultado integral por función de gasto";
                    }
                case 30701:
                    {
                        return "Estado de resultado integral por naturaleza de gasto";
                    }
                case 30702:
                    {
                        return "Código sub estado del tercero";
                    }
                case 30703:
                    {
                        return "Nombres";
                    }
                case 30704:
                    {
                        return "Apellidos";
                    }
                // {0} is enclosed in single quotes. Formatting it with "Cantidad" gives "El campo
                // 'Cantidad' no tiene el formato correcto, debe ser numérico".
                case 30705:
                    {
                        return "El campo '{0}' no tiene el formato correcto, debe ser numérico";
                    }
                case 30706:
                    {
                        return "Contabilizado";
                    }
                case 30707:
                    {
                        return "De";
                    }
                case 30708:
                    {
                        return "A";
                    }
                case 30709:
                    {
                        return "Sin grabar";
                    }
                case 30710:
                    {
                        return "Número de comprobante";
                    }
                case 30711:
                    {
                        return "Creado por";
                    }
                case 30717:
                    {
                        return "Tipo registro";
                    }
                case 30718:
                    {
                        return "Centro costo";
                    }
                case 30719:
                    {
                        return "Tipo clasificación";
                    }
                case 30720:
                    {
                        return "Base ventas";
                    }
                case 30721:
                    {
                        return "Valor impuesto ventas";
                    }
                case 30722:
                    {
                        return "Base compras";
                    }
                case 30723:
                    {
                        return "Valor impuesto compras";
                    }
                case 30724:
                    {
                        return "Base devolución ventas";
                    }
                case 30725:
                    {
                        return "Valor impuesto devolución ventas";
                    }
                case 30726:
                    {
                        return "Base devolución compras";
                    }
                case 30727:
                    {
                        return "Valor impuesto devolución compras";
                    }
                case 30729:
                    {
                        return "Estado envío";
                    }
                case 30730:
                    {
                        return "Nombre contacto principal";
                    }
                case 30731:
                    {
                        return "Grupo inventario";
                    }
                case 30732:
                    {
                        return "Modelo factura recurrente ";
                    }
                case 30733:
                    {
                        return "Próxima fecha generación";
                    }
                case 30734:
                    {
                        return "Fecha generación factura";
                    }
                case 30735:
                    {
                        return "Envío correo";
                    }
                case 30736:
                    {
                        return "Maneja vencimientos";
                    }
                case 30737:
                    {
                        return "Diferencia fiscal";
                    }
                case 30738:
                    {
                        return "Nivel agrupación";
                    }
                case 30739:
                    {
                        return "Nombre proveedor";
                    }
                case 30741:
                    {
                        return "Cantidad ajustada";
                    }
                case 30742:
                    {
                        return "Nombre Comprobante";
                    }
                // 30744 to 30821 return financial-statement row captions. Section headings such as
                // this one are written in uppercase inside the literal, and no case conversion
                // happens here.
                case 30744:
                    {
                        return "ACTIVO";
                    }
                case 30745:
                    {
                        return "ACTIVO CORRIENTE";
                    }
                case 30746:
                    {
                        return "Efectivo y equivalentes de efectivo";
                    }
                case 30747:
                    {
                        return "Cuentas comerciales por cobrar y otras cuentas por cobrar corrientes";
                    }
                case 30748:
                    {
                        return "Inventarios corrientes";
                    }
                case 30749:
                    {
                        return "Activos por impuesto corriente, corriente";
                    }
                case 30750:
                    {
                        return "Activos biológicos corrientes";
                    }
                case 30751:
                    {
                        return "Otros activos financieros corrientes";
                    }
                case 30752:
                    {
                        return "Otros activos no financieros corrientes";
                    }
                case 30753:
                    {
                        return "Activos corrientes distintos al efectivo pignorados como garantía colateral para las que el receptor de transferencias tiene derecho por contrato o costumbre a vender o pignorar de nuevo dicha garantía colateral";
                    }
                case 30754:
                    {
                        return "Activos no corrientes o grupos de activos para su disposición clasificados como mantenidos para la venta o como mantenidos para distribuir a los propietarios";
                    }
                case 30755:
                    {
                        return "ACTIVO NO CORRIENTE";
                    }
                case 30756:
                    {
                        return "Propiedades de inversión";
                    }
                case 30757:
                    {
                        return "Propiedad planta y equipo";
                    }
                case 30758:
                    {
                        return "Plusvalía";
                    }
                case 30759:
                    {
                        return "Activos intangibles distintos de la plusvalía";
                    }
                case 30760:
                    {
                        return "Inversiones contabilizadas utilizando el método de la participación";
                    }
                case 30761:
                    {
                        return "Inversiones en subsidiarias, negocios conjuntos y asociadas";
                    }
                case 30762:
                    {
                        return "Activos biológicos no corrientes";
                    }
                case 30763:
                    {
                        return "Inventarios no corrientes";
                    }
                case 30764:
                    {
                        return "Activos por impuestos diferidos";
                    }
                case 30765:
                    {
                        return "Activos por impuestos corrientes, no corriente";
                    }
                case 30766:
                    {
                        return "Otros activos financieros no corrientes";
                    }
                case 30767:
                    {
                        return "Otros activos no financieros no corrientes";
                    }
                case 30768:
                    {
                        return "TOTAL PASIVO + PATRIMONIO";
                    }
                case 30769:
                    {
                        return "PASIVO";
                    }
                case 30770:
                    {
                        return "PASIVO CORRIENTE";
                    }
                case 30771:
                    {
                        return "Provisiones corrientes por beneficios a los empleados";
                    }
                case 30772:
                    {
                        return "Otras provisiones corrientes";
                    }
                case 30773:
                    {
                        return "Cuentas por pagar comerciales y otras cuentas por pagar";
                    }
                case 30774:
                    {
                        return "Pasivos por impuestos corrientes, corriente";
                    }
                case 30775:
                    {
                        return "Otros pasivos financieros corrientes";
                    }
                case 30776:
                    {
                        return "Otros pasivos no financieros corrientes";
                    }
                case 30777:
                    {
                        return "Pasivos incluidos en grupos de activos para su disposición clasificados como mantenidos para la venta";
                    }
                case 30778:
                    {
                        return "PASIVO NO CORRIENTE";
                    }
                case 30779:
                    {
                        return "Otras provisiones no corrientes";
                    }
                case 30780:
                    {
                        return "Cuentas comerciales por pagar y otras cuentas por pagar no corrientes";
                    }
                case 30781:
                    {
                        return "Pasivo por impuestos diferidos";
                    }
                case 30782:
                    {
                        return "Pasivos por impuestos corrientes, no corriente";
                    }
                case 30783:
                    {
                        return "Otros pasivos financieros no corrientes";
                    }
                case 30784:
                    {
                        return "Otros pasivos no financieros no corrientes";
                    }
                // The leading space is part of the heading returned.
                case 30785:
                    {
                        return " PATRIMONIO";
                    }
                case 30786:
                    {
                        return "Capital emitido";
                    }
                case 30787:
                    {
                        return "Prima de emisión";
                    }
                case 30788:
                    {
                        return "Acciones propias en cartera";
                    }
                case 30789:
                    {
                        return "Inversión suplementaria al capital asignado";
                    }
                case 30790:
                    {
                        return "Otras participaciones en el patrimonio";
                    }
                case 30791:
                    {
                        return "Superavit por revaluación";
                    }
                case 30792:
                    {
                        return "Otras reservas";
                    }
                case 30793:
                    {
                        return "Ganancias acumuladas";
                    }
                case 30794:
                    {
                        return "Patrimonio total";
                    }
                case 30795:
                    {
                        return "Ingresos de actividades ordinarias";
                    }
                case 30796:
                    {
                        return "Ganancia bruta";
                    }
                case 30797:
                    {
                        return "Gastos de ventas";
                    }
                case 30798:
                    {
                        return "Gastos de administración";
                    }
                case 30799:
                    {
                        return "Otros gastos";
                    }
                case 30800:
                    {
                        return "Otras ganancias (pérdidas)";
                    }
                case 30801:
                    {
                        return "Ganancia (pérdida) por actividades de operación";
                    }
                case 30802:
                    {
                        return "Diferencia entre el importe en libros de dividendos pagaderos e importe en libros de activos distribuidos distintos al efectivo";
                    }
                case 30803:
                    {
                        return "Ganancias (pérdidas) que surgen de la baja en cuentas de activos financieros medidos al costo amortizado";
                    }
                case 30804:
                    {
                        return "Ingresos financieros";
                    }
                case 30805:
                    {
                        return "Costos financieros";
                    }
                case 30806:
                    {
                        return "Participación en las ganancias (pérdidas) de asociadas y negocios conjuntos que se contabilicen utilizando el método de la participación";
                    }
                case 30807:
                    {
                        return "Otros ingresos (gastos) procedentes de subsidiarias, entidades controladas de forma conjunta y asociadas";
                    }
                case 30808:
                    {
                        return "Ganancias (pérdidas) que surgen de diferencias entre importes en libros anteriores y el valor razonable de activos financieros reclasificados como medidos al valor razonable";
                    }
                case 30809:
                    {
                        return "Ganancias (pérdidas) de cobertura por cobertura de un grupo de partidas con posiciones de riesgo compensadoras";
                    }
                case 30810:
                    {
                        return "Ganancia (pérdida), antes de impuestos";
                    }
                case 30811:
                    {
                        return "Ingreso (gasto) por impuestos";
                    }
                case 30812:
                    {
                        return "Ganancia (pérdida) procedente de operaciones continuadas";
                    }
                case 30813:
                    {
                        return "Ganancia (pérdida) procedente de operaciones discontinuadas";
                    }
                case 30814:
                    {
                        return "Ganancia (pérdida)";
                    }
                case 30815:
                    {
                        return "Incremento (Disminución) de los inventarios de los productos terminados y en proceso";
                    }
                case 30816:
                    {
                        return "Otros trabajos realizados por la entidad y capitalizados";
                    }
                case 30817:
                    {
                        return "Materias primas y consumibles utilizados";
                    }
                case 30818:
                    {
                        return "Gastos por beneficios a los empleados";
                    }
                case 30819:
                    {
                        return "Gastos por depreciación y amortización";
                    }
                case 30820:
                    {
                        return "Revisión de pérdidas por deterioro de valor (Pérdidas) reconocidas en el resultado del periodo";
                    }
                case 30821:
                    {
                        return "Utilizando el método de participación";
                    }
                case 30822:
                    {
                        return "Base - ReteICA";
                    }
                case 30823:
                    {
                        return "Vr. ReteICA";
                    }
                case 30824:
                    {
                        return "Base - ReteIVA";
                    }
                case 30825:
                    {
                        return "Vr. ReteIVA";
                    }
                // 30826 to 30835 embed fixed rates such as 5%, 10%, 19% and 2.5% in the caption
                // text. Changing a rate means editing the literal, since no value is computed.
                case 30826:
                    {
                        return "Base - IVA 5%";
                    }
                case 30827:
                    {
                        return "Vr. IVA 5%";
                    }
                case 30828:
                    {
                        return "Base - IVA 10%";
                    }
                case 30829:
                    {
                        return "Vr. IVA 10%";
                    }
                case 30830:
                    {
                        return "Base - IVA 19%";
                    }
                case 30831:
                    {
                        return "Vr. IVA 19%";
                    }
                case 30832:
                    {
                        return "Base - RETEFUENTE 2.5%";
                    }
                case 30833:
                    {
                        return "Vr .RETEFUENTE 2.5%";
                    }
                case 30834:
                    {
                        return "Base - Impoconsumo";
                    }
                case 30835:
                    {
                        return "Vr. Impoconsumo";
                    }
                case 30850:
                    {
                        return "Cruce de vencimiento";
                    }
                case 30858:
                    {
                        return "Has creado la cantidad límite permitida de este tipo de comprobante según tu plan contratado, por favor comunícate con tu asesor comercial.";
                    }
                case 30866:
                    {
                        return "Agregar empresa";
                    }
                case 30867:
                    {
                        return "No se encontraron empresas";
                    }
                case 30868:
                    {
                        return "Impoconsumo mayor valor de compra";
                    }
                case 30869:
                    {
                        return "Número de empresas gratis";
                    }
                case 30870:
                    {
                        return "Empresas fensatix contador instaladas";
                    }
                case 30871:
                    {
                        return "Por vencer";
                    }
                case 30872:
                    {
                        return "Compras por proveedor";
                    }
                case 30873:
                    {
                        return "Tipo compra";
                    }
                case 30874:
                    {
                        return "ver edades de cartera";
                    }
                case 30875:
                    {
                        return "Mis empresas";
                    }
                case 30877:
                    {
                        return "Saldo anterior";
                    }
                case 30878:
                    {
                        return "Fecha elaboración";
                    }
                case 30879:
                    {
                        return "Cantidad movimiento";
                    }
                case 30880:
                    {
                        return "Saldo cantidad";
                    }
                case 30881:
                    {
                        return "Valor movimiento";
                    }
                case 30882:
                    {
                        return "Saldo valor";
                    }
                case 30883:
                    {
                        return "Costo promedio mes";
                    }
                case 30884:
                    {
                        return "Estas son mis compras";
                    }
                case 30886:
                    {
                        return "Ver detalle de cuentas bancarias / cajas";
                    }
                case 30887:
                    {
                        return "Personalización corporativa de creación de productos";
                    }
                case 30891:
                    {
                        return "Telefono";
                    }
                case 30892:
                    {
                        return "Ver Contabilización";
                    }
                case 30893:
                    {
                        return "Reportes - Usuarios";
                    }
                case 30894:
                    {
                        return "Movimiento por reclasificar ";
                    }
                case 30895:
                    {
                        return "Comprobantes favoritos";
                    }
                case 30896:
                    {
                        return "Verifica y bloquea comprobantes";
                    }
                case 30897:
                    {
                        return "Documentos soporte por  causar";
                    }
                case 30898:
                    {
                        return "Documento a relacionar - compra proveedor";
                    }
                case 30899:
                    {
                        return "Acción ";
                    }
                case 30900:
                    {
                        return "Gastos frecuentes";
                    }
                case 30901:
                    {
                        return "Interfaces";
                    }
                case 30902:
                    {
                        return "Editar";
                    }
                case 30903:
                    {
                        return "Base retención (ICA/IVA)";
                    }
                case 30904:
                    {
                        return "Cuenta de gasto";
                    }
                case 30905:
                    {
                        return "Crear Copia";
                    }
                case 30906:
                    {
                        return "Eliminar";
                    }
                // The literal names a specific account code and title inside the message. The code
                // returns it verbatim with no formatting items.
                case 30907:
                    {
                        return "La cuenta contable 5199999 - Preguntale a tu contador no existe. Por favor consulte con el administrador.";
                    }
                case 30908:
                    {
                        return "El gasto frecuente sólo puede ser asociado a una cuenta contable de la categoria Gastos u Otros gastos.";
                    }
                // One item, and the literal ends with a period and two spaces, which are returned
                // too.
                case 30909:
                    {
                        return "El gasto frecuente no puede ser asociado a una cuenta contable de tipo {0}.  ";
                    }
                // {0} sits inside single quotes. Formatting it with "Papelería" gives "El gasto
                // frecuente 'Papelería' ya está relacionado…". The literal ends with a trailing
                // space.
                case 30910:
                    {
                        return "El gasto frecuente '{0}' ya está relacionado con esta cuenta contable ";
                    }
                case 30911:
                    {
                        return "Comprobante favorito";
                    }
                case 30916:
                    {
                        return "No estás autorizado para eliminar, anular o editar, ya que este comprobante ha sido verificado por tu contador.";
                    }
                case 30918:
                    {
                        return "Tipo de identificacion del Proveedor faltante o formato invalido";
                    }
                case 30919:
                    {
                        return "Número de identificacion del Proveedor no esta dentro del dominio valido";
                    }
                case 30920:
                    {
                        return "Tipo de identificacion del Adquiriente faltante o formato invalido";
                    }
                case 30921:
                    {
                        return "Tipo de identificacion del Adquiriente no esta dentro del dominio valido";
                    }
                case 30922:
                    {
                        return "Detalle de nota credito, consecutivo invalido";
                    }
                case 30923:
                    {
                        return "Detalle de nota credito, fecha de factura invalida";
                    }
                case 30924:
                    {
                        return "Detalle de nota credito, cantidad inválida";
                    }
                case 30925:
                    {
                        return "Detalle de nota credito, total item invalido";
                    }
                case 30926:
                    {
                        return "Detalle de nota credito, valor unitario item invalido";
                    }
                case 30927:
                    {
                        return "Detalle de nota credito, valor iva item invalido";
                    }
                case 30928:
                    {
                        return "Detalle de nota credito, porcentaje iva invalido";
                    }
                case 30931:
                    {
                        return "Detalle de factura, valor iva item invalido";
                    }
                case 30932:
                    {
                        return "Detalle de factura, porcentaje iva invalido";
                    }
                case 30933:
                    {
                        return "La fecha de emision está fuera de rango de resolución";
                    }
                case 30934:
                    {
                        return "La fecha de emision fuera de rango de resolución";
                    }
                case 30935:
                    {
                        return "Movimiento de gastos por cuenta contable";
                    }
                case 30939:
                    {
                        return "Documento soporte";
                    }
                case 30940:
                    {
                        return "Verificado";
                    }
                case 30941:
                    {
                        return "Sin verificar";
                    }
                case 30942:
                    {
                        return "Verificar";
                    }
                case 30949:
                    {
                        return "Comprobante relacionado";
                    }
                case 30950:
                    {
                        return "Movimiento de notas débito y crédito";
                    }
                case 30951:
                    {
                        return "Proyección cartera";
                    }
                case 30952:
                    {
                        return "Proyección cuentas por pagar";
                    }
                case 30953:
                    {
                        return "Valor recaudado / cruzado";
                    }
                case 30954:
                    {
                        return "Cumplimiento %";
                    }
                case 30955:
                    {
                        return "El documento de soporte no existe o no tiene un adjunto relacionado.";
                    }
                // 30956 to 30958 and 30983 each take one account value in {0}.
                case 30956:
                    {
                        return "Cuenta contable {0} ya usada en otro catálogo";
                    }
                case 30957:
                    {
                        return "Cuenta contable {0} detallada con manejo de vencimientos";
                    }
                case 30958:
                    {
                        return "Cuenta contable {0} no es de nivel transaccional";
                    }
                case 30959:
                    {
                        return "Causado";
                    }
                case 30960:
                    {
                        return "Sin Causar";
                    }
                case 30961:
                    {
                        return "Comprobante existente";
                    }
                case 30962:
                    {
                        return "Crear compra";
                    }
                case 30967:
                    {
                        return "Aceptar recibir la factura por medios electrónicos";
                    }
                case 30970:
                    {
                        return "Ya se registró un documento con una fecha mayor a la del documento actual";
                    }
                case 30971:
                    {
                        return "¿Acepta facturación electrónica?";
                    }
                case 30972:
                    {
                        return "Proveedor Tecnológico";
                    }
                case 30973:
                    {
                        return "Comprobante informe diario";
                    }
                case 30976:
                    {
                        return "Este documento ya se encuentra relacionado a un comprobante.";
                    }
                case 30977:
                    {
                        return "Referenciador";
                    }
                case 30978:
                    {
                        return "Error en deserialización de la respuesta";
                    }
                case 30979:
                    {
                        return "Error en la petición";
                    }
                case 30980:
                    {
                        return "Nit de empresa vacío";
                    }
                case 30981:
                    {
                        return "URL del api de esiigo vacía";
                    }
                case 30983:
                    {
                        return "Cuenta contable {0} detallada sin manejo de vencimientos de proveedores";
                    }
                case 30985:
                    {
                        return "Error en la peticion para obtener el token. ";
                    }
                case 30986:
                    {
                        return "Error de autenticacion, no se puede obtener token.";
                    }
                case 30987:
                    {
                        return "Error al obtener la configuración del sistema";
                    }
                case 30988:
                    {
                        return "La configuración del sistema esta vacia, no se encuentra usuario y password.";
                    }
                case 30989:
                    {
                        return "URL del api de autenticación esta vacia. ";
                    }
                // Two items: {0} the user and {1} the document. Formatting it with "admin" and
                // "factura 5" gives "Usuario admin envió electrónicamente la factura 5".
                case 30990:
                    {
                        return "Usuario {0} envió electrónicamente la {1}";
                    }
                case 30991:
                    {
                        return "Horas/Días/Valor";
                    }
                case 31001:
                    {
                        return "Factura pos";
                    }
                case 31006:
                    {
                        return "Cuenta contable de ajuste esta inactiva";
                    }
                case 31008:
                    {
                        return "No fue posible contabilizar la nómina. Se encontraron datos incompletos. Revisa el detalle, ajusta e intenta nuevamente";
                    }
                case 31009:
                    {
                        return "No hay usuarios asociados a la nómina";
                    }
                case 31010:
                    {
                        return "Contrato inactivo";
                    }
                case 31011:
                    {
                        return "Falta fondo de salud";
                    }
                case 31012:
                    {
                        return "Falta fondo de pensión";
                    }
                case 31013:
                    {
                        return "Falta fondo de cesantías";
                    }
                case 31014:
                    {
                        return "Falta fondo caja de compensación";
                    }
                case 31015:
                    {
                        return "Falta fondo ARL";
                    }
                case 31016:
                    {
                        return "No hay fondos asociados a la nómina";
                    }
                // 31017 to 31046 are payroll validation texts. The ones that name a group or
                // account put it in {0} inside single quotes, so they need exactly one formatting
                // argument.
                case 31017:
                    {
                        return "Fondo no esta asociado al grupo de nómina '{0}'";
                    }
                case 31018:
                    {
                        return "Falta cuenta contable gasto";
                    }
                case 31019:
                    {
                        return "Cuenta contable gasto '{0}' inactiva";
                    }
                case 31020:
                    {
                        return "Falta cuenta contable pasivo";
                    }
                case 31021:
                    {
                        return "Cuenta contable pasivo '{0}' inactiva";
                    }
                case 31022:
                    {
                        return "Fondo debe ser configurado en cuentas en fondos, grupo de nómina '{0}'";
                    }
                case 31023:
                    {
                        return "No hay fondos de parafiscales ni provisiones asociados a la nómina";
                    }
                case 31024:
                    {
                        return "Provision no esta asociada al grupo de nómina '{0}'";
                    }
                case 31025:
                    {
                        return "Provision debe ser configurada en cuentas en fondos, grupo de nómina '{0}'";
                    }
                case 31026:
                    {
                        return "Falta tipo comprobante nómina";
                    }
                case 31027:
                    {
                        return "Falta tipo comprobante provisión y seguridad social";
                    }
                case 31028:
                    {
                        return "Falta cuenta contable nómina por pagar";
                    }
                case 31029:
                    {
                        return "Falta cuenta contable operador planilla por pagar";
                    }
                case 31030:
                    {
                        return "Configuración de comprobantes";
                    }
                case 31031:
                    {
                        return "Causación nómina";
                    }
                case 31032:
                    {
                        return "Falta etiqueta";
                    }
                case 31033:
                    {
                        return "Falta permisos de edición";
                    }
                case 31034:
                    {
                        return "Falta permisos de visualización";
                    }
                case 31035:
                    {
                        return "Falta formato documento";
                    }
                case 31036:
                    {
                        return "Desprendibles nómina";
                    }
                case 31037:
                    {
                        return "Falta tipo comprobante desembolso nómina";
                    }
                case 31038:
                    {
                        return "Falta modelo de contabilización";
                    }
                case 31039:
                    {
                        return "Desembolso nómina";
                    }
                case 31040:
                    {
                        return "Falta configuración de comprobantes";
                    }
                case 31041:
                    {
                        return "No hay conceptos asociados a la nómina";
                    }
                case 31042:
                    {
                        return "Concepto de nómina inactivo";
                    }
                case 31043:
                    {
                        return "Concepto de nómina no esta asociado al grupo de nómina '{0}'";
                    }
                case 31044:
                    {
                        return "Falta cuenta contable";
                    }
                case 31045:
                    {
                        return "Cuenta contable '{0}' inactiva";
                    }
                case 31046:
                    {
                        return "Concepto de nómina debe ser configurado en cuentas en conceptos, grupo de nómina '{0}'";
                    }
                case 31057:
                    {
                        return "Fecha pago";
                    }
                case 31059:
                    {
                        return "Recontabilizar";
                    }
                // Single quoted item. Formatting it with "NOM" gives "Comprobante 'NOM' inactivo".
                case 31068:
                    {
                        return "Comprobante '{0}' inactivo";
                    }
                case 31069:
                    {
                        return "Cuenta contable '{0}' no está relacionada a causación nómina";
                    }
                case 31070:
                    {
                        return "Período de pago";
                    }
                case 31071:
                    {
                        return "Comprobante número";
                    }
                case 31072:
                    {
                        return "Salario básico";
                    }
                case 31074:
                    {
                        return "Ventas/Compras (Sin vencimientos)";
                    }
                case 31075:
                    {
                        return "Aplica en ventas: Permite seleccionar cuentas contables con vencimiento CARTERA y sin vencimiento.";
                    }
                case 31076:
                    {
                        return "Aplica en Compra: Permite seleccionar cuentas contables con vencimiento PROVEEDORES y sin vencimiento.";
                    }
                case 31077:
                    {
                        return "Aplica Ventas/compras: Permite seleccionar cuentas contables sin vencimiento.";
                    }
                case 31078:
                    {
                        return "Cuenta";
                    }
                case 31079:
                    {
                        return "Causal";
                    }
                case 31080:
                    {
                        return "Fallo en sincronización de catálogos pos";
                    }
                case 31083:
                    {
                        return "Los documentos de nómina se generaron correctamente";
                    }
                case 31084:
                    {
                        return "Ha ocurrido un error al generar los documentos. Por favor, intenta de nuevo";
                    }
                // {0} is wrapped in strong tags for HTML output, as in 29999.
                case 31092:
                    {
                        return "La cuenta <strong>{0}</strong> ya se está utilizando en otro tipo de impuesto diferente al seleccionado.";
                    }
                case 31093:
                    {
                        return "Aporte patronal";
                    }
                case 31094:
                    {
                        return "Reclasificación PILA";
                    }
                case 31095:
                    {
                        return "Operador de información PILA";
                    }
                // Formatting it with "G1" gives "El grupo con el código G1 no existe o está
                // inactivo".
                case 31096:
                    {
                        return "El grupo con el código {0} no existe o está inactivo";
                    }
                case 31097:
                    {
                        return "Mes de cierre";
                    }
                case 31098:
                    {
                        return "Tipo de cuenta";
                    }
                case 31103:
                    {
                        return "No hay novedades asociadas con la nómina. Por favor, haga la nómina nuevamente y vuelva a intentarlo";
                    }
                case 31104:
                    {
                        return "Se detectó que la cuenta contable fue modificada por otro usuario o en otra ventana de esta sesión. Recarga para editar la cuenta.";
                    }
                case 31105:
                    {
                        return "Este grupo ya tiene contratos asociados";
                    }
                case 31107:
                    {
                        return "Tipo comprobante nómina debe ser diferente al tipo comprobante seguridad social y parafiscales";
                    }
                case 31108:
                    {
                        return "Tipo comprobante nómina debe ser diferente al tipo comprobante desembolso de nómina";
                    }
                case 31109:
                    {
                        return "Tipo comprobante seguridad social y provisiones debe ser diferente al tipo comprobante desembolso de nómina";
                    }
                case 31110:
                    {
                        return "Tipos de comprobantes";
                    }
                case 31111:
                    {
                        return "Se genero un error en la generación de comprobantes para esta nómina. por favor vuelve a intentar el proceso y en caso de persistir el error comunícate a soporte iFensatix";
                    }
                case 31112:
                    {
                        return "Tipo comprobante nómina no existe";
                    }
                case 31113:
                    {
                        return "Tipo comprobante nómina debe tener numeración automática";
                    }
                case 31114:
                    {
                        return "Tipo comprobante seguridad social y provisiones no existe";
                    }
                case 31115:
                    {
                        return "Tipo comprobante seguridad social y provisiones debe tener numeración automática";
                    }
                case 31116:
                    {
                        return "Tipo comprobante desembolso de nómina no existe";
                    }
                case 31117:
                    {
                        return "Tipo comprobante desembolso de nómina debe tener numeración automática";
                    }
                case 31119:
                    {
                        return "Empleado no tiene un tercero relacionado";
                    }
                case 31120:
                    {
                        return "El NIT del OFE en la factura no coincide con el NIT registrado en el proveedor";
                    }
                case 31121:
                    {
                        return "La nota crédito no tiene prefijo válido";
                    }
                case 31123:
                    {
                        return "Falta grupo";
                    }
                case 31124:
                    {
                        return "Contrato tiene asociado un grupo inactivo";
                    }
                case 31125:
                    {
                        return "Detalle contabilización de nómina";
                    }
                case 31126:
                    {
                        return "La nómina está en proceso de contabilización";
                    }
                case 31129:
                    {
                        return "Se genero un error en el registro de novedades para esta nómina. por favor vuelve a intentar el proceso y en caso de persistir el error comunícate a soporte iFensatix";
                    }
                case 31130:
                    {
                        return "Órdenes de compra";
                    }
                case 31132:
                    {
                        return "El grupo tiene asociadas cuentas contables";
                    }
                case 31133:
                    {
                        return "Ver historial factura";
                    }
                case 31136:
                    {
                        return "Descargar Xml";
                    }
                case 31138:
                    {
                        return "Utilidad del ejercicio";
                    }
                case 31140:
                    {
                        return "Notas de ensamble";
                    }
                case 31141:
                    {
                        return "Nota de ensamble";
                    }
                case 31142:
                    {
                        return "Listado de tipos de nota de ensamble";
                    }
                case 31143:
                    {
                        return "Crear tipo de nota de ensamble";
                    }
                case 31144:
                    {
                        return "Crear nota de ensamble";
                    }
                case 31145:
                    {
                        return "Ver nota de ensamble";
                    }
                case 31150:
                    {
                        return "Perdida del Ejercicio";
                    }
                case 31151:
                    {
                        return "Orden de compra";
                    }
                // 31158 and 31159 are the same template with a different fixed word inside the
                // span. {0} is the invoice, {1} the CSS colour and {2} the actor, so both need
                // three arguments.
                case 31158:
                    {
                        return "Factura {0} <span style='color:{1};'>aceptada</span> por {2}";
                    }
                case 31159:
                    {
                        return "Factura {0} <span style='color:{1};'>rechazada</span> por {2}";
                    }
                case 31160:
                    {
                        return "Dando cumplimiento al Art. 86 de la Ley 1676 de 2013, si pasados tres (3) días hábiles siguientes a la recepción de la factura, y ésta no ha sido rechazada, se dará por aceptada.";
                    }
                case 31161:
                    {
                        return "Aportes ARL por empleado";
                    }
                case 31162:
                    {
                        return "Fondo ARL";
                    }
                case 31163:
                    {
                        return "La nota crédito ya fue registrada";
                    }
                case 31164:
                    {
                        return "Tipo de ensamble es obligatorio";
                    }
                case 31165:
                    {
                        return "Producto de ensamble no existe";
                    }
                case 31166:
                    {
                        return "Producto de ensamble es obligatorio";
                    }
                case 31167:
                    {
                        return "Descripción del producto de ensamble es obligatoria";
                    }
                case 31168:
                    {
                        return "Bodega del producto de ensamble es obligatoria";
                    }
                case 31169:
                    {
                        return "Cantidad del producto de ensamble es obligatoria";
                    }
                case 31170:
                    {
                        return "Cantidad del producto de ensamble debe ser mayor que cero";
                    }
                case 31171:
                    {
                        return "Unidad de medida del producto de ensamble es obligatoria";
                    }
                case 31172:
                    {
                        return "Unidad de medida obligatoria";
                    }
                case 31173:
                    {
                        return "Cantidad debe ser mayor que cero";
                    }
                case 31174:
                    {
                        return "Cantidad de fórmula debe ser mayor que cero";
                    }
                case 31175:
                    {
                        return "Cantidad del producto no balanceada con la fórmula";
                    }
                case 31176:
                    {
                        return "Tipo de ítem no válido en el comprobante";
                    }
                case 31177:
                    {
                        return "Naturaleza Débito/Crédito inválida";
                    }
                case 31178:
                    {
                        return "El comprobante se guardó correctamente, pero se presentaron inconvenientes al actualizar la fórmula de ensamble";
                    }
                case 31179:
                    {
                        return "Ingrese al documento de referencia y valide que la fecha del comprobante se valida y este dentro de los rangos que ha enviado";
                    }
                // This literal is returned identically under 31182, 31226 and 31227. The table
                // contains other exact pairs too, such as 31200/31201, 31215/31216 and
                // 31185/31195. Each label must be edited separately.
                case 31180:
                    {
                        return "Ingrese a los datos de empresa y valide que tenga el NIT de la empresa y que esta creado como tercero";
                    }
                case 31181:
                    {
                        return "Ingrese a los datos de la empresa y valide sea persona juridica o natural";
                    }
                case 31182:
                    {
                        return "Ingrese a los datos de empresa y valide que tenga el NIT de la empresa y que esta creado como tercero";
                    }
                case 31183:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT empresa y valide que tenga  Nombre/Razón social ";
                    }
                case 31184:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT empresa y valide que tenga  país y ciudad asignado";
                    }
                case 31185:
                    {
                        return "Ingrese a la apertura de paises y ciudades y valide que tenga codigo ISO y codigo DANE valido";
                    }
                case 31186:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT empresa y valide que tenga dirección valida";
                    }
                case 31187:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT empresa y valide que tenga regimen seleccionado";
                    }
                case 31188:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT empresa y valide que tenga clasificación tributaria";
                    }
                case 31189:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT empresa y valide que tenga si es persona natural tenga nombre y apellido en información exogena";
                    }
                case 31190:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que sea númerico y no contenga caracteres especiales o letras";
                    }
                case 31191:
                    {
                        return "Ingrese a la apertura de terceros y valide sea persona juridica o natural";
                    }
                case 31192:
                    {
                        return "Ingrese a la apertura de terceros y valide que tenga el NIT del tercero este creado";
                    }
                case 31193:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que tenga  Nombre/Razón social ";
                    }
                case 31194:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que tenga  país y ciudad asignado";
                    }
                case 31195:
                    {
                        return "Ingrese a la apertura de paises y ciudades y valide que tenga codigo ISO y codigo DANE valido";
                    }
                case 31196:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que tenga dirección valida";
                    }
                case 31197:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que tenga regimen seleccionado";
                    }
                case 31198:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que tenga clasificación tributaria";
                    }
                case 31199:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero  y valide que tenga si es persona natural tenga nombre y apellido en información exogena";
                    }
                case 31200:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que el correo sea valido";
                    }
                case 31201:
                    {
                        return "Ingrese a la apertura de tercero consulte el NIT tercero y valide que el correo sea valido";
                    }
                // 31202 onward refer to documents by short letters such as "F", and later "NC" and
                // "ND". These are literal text and are not expanded anywhere in this method.
                case 31202:
                    {
                        return "Ingrese a la definición de la F y confirme que tenga el número autorización valido";
                    }
                case 31203:
                    {
                        return "Ingrese al proveedor tecnologico y compare la información del número de autorización DIAN";
                    }
                case 31204:
                    {
                        return "Ingrese a consultar la F y valide el campo IVA que cumpla con las caracteristicas del impuesto";
                    }
                case 31205:
                    {
                        return "Ingrese a consultar la F y valide el campo base IVA que cumpla con las caracteristicas del impuesto";
                    }
                case 31206:
                    {
                        return "Ingrese a consultar la F y valide el campo porcentaje IVA que cumpla con las caracteristicas del impuesto";
                    }
                case 31207:
                    {
                        return "Ingrese a consultar la F y valide el campo ICA que cumpla con las caracteristicas del impuesto";
                    }
                case 31208:
                    {
                        return "Ingrese a consultar la F y valide el campo base ICA que cumpla con las caracteristicas del impuesto";
                    }
                case 31209:
                    {
                        return "Ingrese a consultar la F y valide el campo porcentaje ICA que cumpla con las caracteristicas del impuesto";
                    }
                case 31210:
                    {
                        return "Ingrese a consultar las F enviadas y confirme los consecutivos que se encuentren dentro de los rangos autorizados";
                    }
                case 31211:
                    {
                        return "Ingrese a consultar la F y valide la cantidad del item reportado que tenga formato valido";
                    }
                case 31212:
                    {
                        return "Ingrese a consultar la F y valide el costo del item reportado que tenga formato valido";
                    }
                case 31213:
                    {
                        return "Ingrese a consultar la F y valide la descripción del item reportado que tenga formato valido";
                    }
                case 31214:
                    {
                        return "Ingrese a consultar la F y valide el precio unitario del item reportado que tenga formato valido";
                    }
                case 31215:
                    {
                        return "Ingrese a consultar la F y valide las formas de pago que tenga formato valido";
                    }
                case 31216:
                    {
                        return "Ingrese a consultar la F y valide las formas de pago que tenga formato valido";
                    }
                case 31217:
                    {
                        return "Ingrese a consultar la F y valide las cuotas que tenga formato valido";
                    }
                case 31218:
                    {
                        return "Ingrese a consultar la F y valide las fechas de vencimiento  tenga formato valido";
                    }
                case 31219:
                    {
                        return "Ingrese a consultar la F y valide que el consecutivo enviado sea valido";
                    }
                case 31220:
                    {
                        return "Ingrese a consultar la F y valide la moneda del documento sea valido";
                    }
                case 31221:
                    {
                        return "Ingrese a consultar la F y valide el campo total bruto tenga formato valido";
                    }
                case 31222:
                    {
                        return "Ingrese a consultar la F y valide el campo total a pagar tenga formato valido";
                    }
                case 31223:
                    {
                        return "Ingrese y valida la F que esta enviando en el proveedor tecnologico ya existe un documento con númeración posterior";
                    }
                case 31224:
                    {
                        return "Ingrese y valida la F que esta enviando  no esta en el rango de autorización asignada a la empresa";
                    }
                case 31225:
                    {
                        return "Ingrese y valida la F que esta enviando  no esta dentro de la fecha de autorización asignada a la empresa";
                    }
                case 31226:
                    {
                        return "Ingrese a los datos de empresa y valide que tenga el NIT de la empresa y que esta creado como tercero";
                    }
                case 31227:
                    {
                        return "Ingrese a los datos de empresa y valide que tenga el NIT de la empresa y que esta creado como tercero";
                    }
                case 31228:
                    {
                        return "Ingrese a la apertura de terceros y valide que tenga el NIT del tercero este creado";
                    }
                case 31229:
                    {
                        return "Ingrese a la apertura de terceros y valide que tenga el NIT del tercero este creado";
                    }
                // The "NC" guidance entries (31230 to 31236) have "ND" counterparts at 31408 and
                // 31411 to 31416 with the same sentences. 31230 and 31242 return the same text.
                case 31230:
                    {
                        return "Ingrese a la NC y valide el consecutivo que esta enviando ";
                    }
                case 31231:
                    {
                        return "Ingrese a la NC y valide la fecha del documento que esta enviando que sea valida";
                    }
                case 31232:
                    {
                        return "Ingrese a la NC y valide la cantidad del documento que esta enviando que sea valida";
                    }
                case 31233:
                    {
                        return "Ingrese a la NC y valide el total del documento que esta enviando que sea valido";
                    }
                case 31234:
                    {
                        return "Ingrese a la NC y valide el unitario del documento que esta enviando que sea valido";
                    }
                case 31235:
                    {
                        return "Ingrese a la NC y valide item del documento que esta enviando que sea valido";
                    }
                case 31236:
                    {
                        return "Ingrese a la NC y valide el porcentaje del IVA D del documento que esta enviando que sea valido";
                    }
                case 31237:
                    {
                        return "Ingrese a consultar la F y valide el campo IVA que cumpla con las caracteristicas del impuesto";
                    }
                case 31238:
                    {
                        return "Ingrese a consultar la F y valide el campo porcentaje IVA que cumpla con las caracteristicas del impuesto";
                    }
                case 31239:
                    {
                        return "Ingrese y valida el documento que esta enviando  no esta en el rango de autorización asignada a la empresa";
                    }
                case 31240:
                    {
                        return "Ingrese y valida la F que esta enviando en el proveedor tecnologico ya existe un documento con númeración posterior";
                    }
                case 31241:
                    {
                        return "Ingrese al proveedor tecnologico y compare la información del número de autorización DIAN";
                    }
                case 31242:
                    {
                        return "Ingrese a la NC y valide el consecutivo que esta enviando ";
                    }
                case 31243:
                    {
                        return "Ensamble producto proceso / terminado";
                    }
                case 31244:
                    {
                        return "Consolidado de pagos efectuados por la empresa";
                    }
                case 31245:
                    {
                        return "Nombre nómina";
                    }
                case 31246:
                    {
                        return "Fecha nómina";
                    }
                case 31247:
                    {
                        return "Fondo";
                    }
                case 31248:
                    {
                        return "Cantidad fórmula";
                    }
                case 31250:
                    {
                        return "Cruce orden de compra vs factura de compra";
                    }
                case 31251:
                    {
                        return "Orden compra";
                    }
                case 31252:
                    {
                        return "Pendiente por cruzar";
                    }
                case 31253:
                    {
                        return "Cantidad solicitada";
                    }
                case 31254:
                    {
                        return "Cantidad recibida";
                    }
                case 31255:
                    {
                        return "Cantidad pendiente";
                    }
                case 31256:
                    {
                        return "Facturas compras";
                    }
                case 31262:
                    {
                        return "Cuentas sugeridas para la diferencia en cambio";
                    }
                case 31263:
                    {
                        return "Cuenta contable ganancias";
                    }
                case 31264:
                    {
                        return "Cuenta contable pérdidas";
                    }
                case 31266:
                    {
                        return "Valor en nómina";
                    }
                case 31267:
                    {
                        return "Valor acumulado inicial";
                    }
                // {0} takes the field list as one string. Formatting it with "correo, teléfono"
                // gives "…a este tercero: correo, teléfono".
                case 31271:
                    {
                        return "Debe llenar los siguientes campos para elaborar una factura electronica a este tercero: {0}";
                    }
                case 31272:
                    {
                        return "Nombres y Apellidos de OFE faltantes";
                    }
                case 31273:
                    {
                        return "Nombres y Apellidos de adquiriente faltantes";
                    }
                case 31274:
                    {
                        return "Email del adquiriente faltante";
                    }
                case 31275:
                    {
                        return "Email del adquiriente invalido";
                    }
                case 31276:
                    {
                        return "Numero de resolucion dian faltante";
                    }
                case 31277:
                    {
                        return "Consecutivo fuera del rango de la resolucion";
                    }
                case 31278:
                    {
                        return "Fecha fuera del rango de la resolucion";
                    }
                case 31279:
                    {
                        return "Resolución no encontrada en el sistema, por favor sincronizala.";
                    }
                case 31280:
                    {
                        return "Numero de comprobante inválido";
                    }
                case 31281:
                    {
                        return "Moneda del comprobante no existe";
                    }
                case 31282:
                    {
                        return "Ya se ha registrado una factura con ese consecutivo y prefijo de resolución DIAN";
                    }
                case 31283:
                    {
                        return "Ya se ha registrado una factura fecha superior a la fecha actual y el mismo prefijo";
                    }
                case 31287:
                    {
                        return "Inconsistencias";
                    }
                case 31294:
                    {
                        return "Motivo";
                    }
                case 31295:
                    {
                        return "Codigo Inconsistencia";
                    }
                case 31296:
                    {
                        return "Codigo Comprobante";
                    }
                case 31297:
                    {
                        return "Codigo Tercero";
                    }
                case 31298:
                    {
                        return "Número contrato";
                    }
                case 31300:
                    {
                        return "Debe existir un producto de materia prima o terminado";
                    }
                case 31301:
                    {
                        return "La bodega del producto de ensamble no existe";
                    }
                case 31302:
                    {
                        return "La cuenta de inventarios del producto de ensamble está inactiva";
                    }
                case 31303:
                    {
                        return "La cuenta de inventarios del producto de ensamble no es transaccional";
                    }
                case 31304:
                    {
                        return "La cuenta de inventarios del producto de ensamble no está relacionada";
                    }
                case 31305:
                    {
                        return "Identificación OFE";
                    }
                case 31310:
                    {
                        return "Total fórmula debe ser mayor que cero";
                    }
                // Two items, for the integer and decimal digit limits. Formatting it with 12 and 2
                // gives "…de 12 enteros y 2 decimales."
                case 31311:
                    {
                        return "Total formula supera la longitud maxima permitida de {0} enteros y {1} decimales.";
                    }
                case 31314:
                    {
                        return "Cantidad a ensamblar";
                    }
                case 31315:
                    {
                        return "Cantidad requerida";
                    }
                case 31316:
                    {
                        return "La nota débito no tiene prefijo válido";
                    }
                case 31317:
                    {
                        return "Detalle de nota debito, consecutivo invalido";
                    }
                case 31318:
                    {
                        return "Detalle de nota debito, fecha de factura invalida";
                    }
                // Formatting it with "A" gives "Ensamble - A". 31327 returns the bare word with no
                // item.
                case 31325:
                    {
                        return "Ensamble - {0}";
                    }
                case 31327:
                    {
                        return "Ensamble";
                    }
                case 31342:
                    {
                        return "Reporte de clientes con facturas consumidas";
                    }
                case 31343:
                    {
                        return "Inconsistencias al realizar el envío electrónico";
                    }
                case 31345:
                    {
                        return "Código producto ensamble";
                    }
                case 31346:
                    {
                        return "Nombre producto ensamble";
                    }
                case 31347:
                    {
                        return "Referencia fábrica ensamble";
                    }
                case 31348:
                    {
                        return "Código producto MP/PP";
                    }
                case 31349:
                    {
                        return "Nombre producto MP/PP";
                    }
                case 31350:
                    {
                        return "Referencia fábrica MP/PP";
                    }
                case 31351:
                    {
                        return "Causación diferencia en cambio";
                    }
                case 31352:
                    {
                        return "Moneda proceso";
                    }
                case 31353:
                    {
                        return "Tasa cambio";
                    }
                case 31354:
                    {
                        return "Ganancia";
                    }
                case 31355:
                    {
                        return "Pérdida";
                    }
                case 31356:
                    {
                        return "Número comprobantes";
                    }
                case 31357:
                    {
                        return "Comprobantes diferencia en cambio";
                    }
                case 31359:
                    {
                        return "Causación costos de inventario";
                    }
                case 31360:
                    {
                        return "Mes causación";
                    }
                case 31362:
                    {
                        return "Portal de clientes";
                    }
                case 31363:
                    {
                        return "Nuevas funcionalidades";
                    }
                case 31364:
                    {
                        return "Total balance";
                    }
                case 31370:
                    {
                        return "Proceso automático de diferencia en cambio. Para ver el detalle ingrese al botón Más - Ver contabilización.";
                    }
                case 31371:
                    {
                        return "Informe de costos";
                    }
                case 31372:
                    {
                        return "Mostrar productos";
                    }
                case 31373:
                    {
                        return "Nro Comprobante";
                    }
                case 31374:
                    {
                        return "Fecha aprobación / rechazo DIAN";
                    }
                case 31376:
                    {
                        return "Auditoría notas de ensamble";
                    }
                case 31380:
                    {
                        return "Tipo de ensamble";
                    }
                case 31381:
                    {
                        return "Cantidad ensamblada";
                    }
                case 31382:
                    {
                        return "Valor ensamblado";
                    }
                case 31383:
                    {
                        return "Resultado envío adquiriente";
                    }
                case 31384:
                    {
                        return "Fecha de estado comprobante";
                    }
                case 31385:
                    {
                        return "Motivo de Rechazo / Devolución";
                    }
                case 31386:
                    {
                        return "Enviar electrónicamente";
                    }
                // 31377 sits among the 31380s. Matching is by value only.
                case 31377:
                    {
                        return "Remisión";
                    }
                case 31397:
                    {
                        return "Fecha inicial vigencia";
                    }
                case 31398:
                    {
                        return "Fecha final vigencia";
                    }
                case 31406:
                    {
                        return "Nota ensamble";
                    }
                case 31407:
                    {
                        return "Costo actual";
                    }
                case 31408:
                    {
                        return "Ingrese a la ND y valide el consecutivo que esta enviando ";
                    }
                case 31409:
                    {
                        return "Número transacción";
                    }
                case 31410:
                    {
                        return "Movimiento cantidad";
                    }
                case 31411:
                    {
                        return "Ingrese a la ND y valide la fecha del documento que esta enviando que sea valida";
                    }
                case 31412:
                    {
                        return "Ingrese a la ND y valide la cantidad del documento que esta enviando que sea valida";
                    }
                case 31413:
                    {
                        return "Ingrese a la ND y valide el total del documento que esta enviando que sea valido";
                    }
                case 31414:
                    {
                        return "Ingrese a la ND y valide el unitario del documento que esta enviando que sea valido";
                    }
                case 31415:
                    {
                        return "Ingrese a la ND y valide item del documento que esta enviando que sea valido";
                    }
                case 31416:
                    {
                        return "Ingrese a la ND y valide el porcentaje del IVA D del documento que esta enviando que sea valido";
                    }
                case 31417:
                    {
                        return "Detalle del costo calculado";
                    }
                case 31418:
                    {
                        return "Proceso automático de la causación costos de inventario. Para ver el detalle ingrese al botón Más - Ver contabilización.";
                    }
                case 31422:
                    {
                        return "No es posible eliminar o inactivar la bodega, porque tiene movimientos.";
                    }
                case 31423:
                    {
                        return "No es posible eliminar o inactivar la bodega, porque tiene saldos.";
                    }
                case 31424:
                    {
                        return "No es posible eliminar o inactivar la bodega, porque está asociada a tipos de comprobantes.";
                    }
                case 31426:
                    {
                        return "No es posible inactivar el uso de bodegas, ya que existen comprobantes asociados a algunas bodegas.";
                    }
                case 31446:
                    {
                        return "Total comprobantes adquiridos";
                    }
                case 31447:
                    {
                        return "Total comprobantes consumidos";
                    }
                case 31448:
                    {
                        return "Total comprobantes disponibles";
                    }
                case 31452:
                    {
                        return "Historial de comprobantes";
                    }
                case 31464:
                    {
                        return "Cruce remisión con factura de venta";
                    }
                case 31465:
                    {
                        return "Cruce entre comprobantes";
                    }
                case 31466:
                    {
                        return "Ventas por vendedor detalle";
                    }
                // Three items: {0} month, {1} year and {2} a link target inside an anchor with
                // target='_blank'. The inline colour style is fixed text. Fewer than three
                // arguments make string.Format throw.
                case 31473:
                    {
                        return "Has agotado el número de comprobantes permitidos en tu plan para el mes de {0} de {1}. Si necesitas más comprobantes para dicho mes te debes pasar a un plan pago: <a target='_blank' style='color: #00AAFF;' href='{2}'>ver planes</a>.";
                    }
                case 31474:
                    {
                        return "Detalle causación de costo";
                    }
                case 31475:
                    {
                        return "Cruce cotización con factura de venta o remisión";
                    }
                case 31476:
                    {
                        return "Factura / Remisión";
                    }
                case 31479:
                    {
                        return "Bodega remisionada";
                    }
                case 31490:
                    {
                        return "Incluye saldo inicial";
                    }
                case 31491:
                    {
                        return "MP/PP";
                    }
                case 31492:
                    {
                        return "PP/PT";
                    }
                case 31493:
                    {
                        return "MP/PT";
                    }
                case 31500:
                    {
                        return "Factura electrónica";
                    }
                case 31501:
                    {
                        return "Seguimiento de correos bloqueados";
                    }
                case 31503:
                    {
                        return "Falta o es invalido el tipo de identificación del tercero";
                    }
                case 31504:
                    {
                        return "Falta la identificación del tercero";
                    }
                case 31505:
                    {
                        return "Falta o es invalido el pais del tercero";
                    }
                case 31506:
                    {
                        return "El tercero no tiene nombre/razón social";
                    }
                case 31507:
                    {
                        return "Falta el apellido del tercero";
                    }
                case 31508:
                    {
                        return "El tercero debe tener correo electrónico. Es necesario para entregar la factura";
                    }
                case 31509:
                    {
                        return "Falta el telefono del tercero";
                    }
                case 31510:
                    {
                        return "Falta el nombre de contacto del tercero";
                    }
                case 31511:
                    {
                        return "Falta o es invalido el tipo de identificación de la empresa";
                    }
                case 31512:
                    {
                        return "Falta o es invalido la identificacion de la empresa";
                    }
                case 31513:
                    {
                        return "Falta o es invalida la ubicación";
                    }
                case 31514:
                    {
                        return "Falta el nombre de la persona natural en la organización";
                    }
                case 31515:
                    {
                        return "Falta el apellido de la persona natural en la organización";
                    }
                case 31516:
                    {
                        return "Falta el nombre de la empresa";
                    }
                case 31517:
                    {
                        return "Falta el correo de la empresa";
                    }
                case 31518:
                    {
                        return "Falta el telefono de la empresa";
                    }
                case 31519:
                    {
                        return "Falta el contacto de la empresa";
                    }
                case 31520:
                    {
                        return "Falta el número de la resolución Dian";
                    }
                case 31521:
                    {
                        return "Configuración - Documentos";
                    }
                case 31522:
                    {
                        return "Reportes - Documentos";
                    }
                case 31523:
                    {
                        return "Configuración - interfaces";
                    }
                case 31524:
                    {
                        return "Datos del tercero para factura electrónica";
                    }
                case 31525:
                    {
                        return "Estado de situación financiera por centros de costo";
                    }
                case 31526:
                    {
                        return "Ambiente";
                    }
                case 31530:
                    {
                        return "Mi perfil";
                    }
                case 31531:
                    {
                        return "Club Fensatix";
                    }
                case 31532:
                    {
                        return "Universidad Fensatix";
                    }
                case 31533:
                    {
                        return "Envío electrónico NO exitoso";
                    }
                // 31542 and 31543 come before 31534. The second literal starts lowercase and reads
                // as a continuation of the first.
                case 31542:
                    {
                        return "Aquí podrás volver a tu Portal Contador";
                    }
                case 31543:
                    {
                        return "o acceder a tus otras empresa";
                    }
                case 31534:
                    {
                        return "Envío electrónico exitoso";
                    }
                case 31535:
                    {
                        return "No enviado";
                    }
                case 31536:
                    {
                        return "Envío electrónico DIAN";
                    }
                case 31537:
                    {
                        return "Estado consecutivo";
                    }
                case 31538:
                    {
                        return "Estado fact. Electrónica";
                    }
                case 31551:
                    {
                        return "Error de autenticación en el proveedor de factura electrónica";
                    }
                case 31552:
                    {
                        return "Planes";
                    }
                case 31553:
                    {
                        return "La cuenta maneja inventario pero no se relaciona codigo del producto";
                    }
                case 31554:
                    {
                        return "Se relaciona codigo de producto pero la cuenta no maneja inventarios";
                    }
                case 31555:
                    {
                        return "El total de la factura no coincide con el total de las formas de pago.";
                    }
                case 31556:
                    {
                        return "Revise que su factura tenga asociada el código de forma de pago";
                    }
                case 31561:
                    {
                        return "Ya se ha registrado una factura con ese consecutivo y prefijo";
                    }
                case 31563:
                    {
                        return "Generar vista electrónica";
                    }
                case 31569:
                    {
                        return "La factura está relacionada a una terminal de POS, por lo tanto no puede ser eliminada";
                    }
                case 31570:
                    {
                        return "Liquidación prima";
                    }
                case 31576:
                    {
                        return "Ver comprobante de prima";
                    }
                case 31602:
                    {
                        return "La liquidación de prima no tiene usuarios asociados";
                    }
                case 31603:
                    {
                        return "{0} no tiene configurado grupo en el contrato";
                    }
                // 31603 and 31604 begin directly with {0}. Formatting it with "Empleado 1" gives
                // "Empleado 1 no tiene configurado grupo en el contrato".
                case 31604:
                    {
                        return "{0} no tiene cuenta vinculada en el perfil";
                    }
                case 31605:
                    {
                        return "Retefuente prima";
                    }
                case 31606:
                    {
                        return "Todos los grupos ";
                    }
                case 31607:
                    {
                        return "Grupos no tienen configurado el concepto de retefuente prima de servicios";
                    }
                case 31608:
                    {
                        return "El concepto de Retefuente prima de servicios debe ser configurado en cuentas en conceptos";
                    }
                case 31609:
                    {
                        return "Grupos no tienen configurado el concepto prima de servicios en liquidaciones";
                    }
                case 31610:
                    {
                        return "El concepto Prima de servicios debe ser configurado en liquidaciones";
                    }
                case 31611:
                    {
                        return "El tipo de comprobante desembolso de nómina es requerido";
                    }
                case 31614:
                    {
                        return "Habilitación factura electrónica";
                    }
                case 31645:
                    {
                        return "Fecha de compra";
                    }
                case 31646:
                    {
                        return "Fecha";
                    }
                case 31700:
                    {
                        return "Resolución DIAN, fecha de autorización faltante o inválida";
                    }
                case 31701:
                    {
                        return "Resolución DIAN, fecha inicial faltante o inválida";
                    }
                case 31702:
                    {
                        return "Resolución DIAN, fecha final faltante o inválida";
                    }
                case 31703:
                    {
                        return "Resolución DIAN, número inicial faltante o inválido";
                    }
                case 31704:
                    {
                        return "Resolución DIAN, número final faltante o inválido";
                    }
                case 31705:
                    {
                        return "Ingrese a la definición de la factura (contingente) y asigne los datos de la resolución.";
                    }
                case 31706:
                    {
                        return "Resolucion DIAN, error al guardar la nueva resolución";
                    }
                case 31707:
                    {
                        return "La moneda extranjera suministrada es vacia o inválida";
                    }
                case 31708:
                    {
                        return "El total bruto en modena extranjera de la factura esta vacío o no tiene el formato correcto";
                    }
                case 31709:
                    {
                        return "El total a pagar en moneda extranjera de la factura esta vacío o no tiene el formato correcto";
                    }
                case 31710:
                    {
                        return "Formato inválido del valor IVA en moneda extranjera";
                    }
                case 31711:
                    {
                        return "Formato inválido del valor base de IVA en moneda extranjera";
                    }
                case 31712:
                    {
                        return "Resolución DIAN, falta clave técnica o inválida";
                    }
                case 31713:
                    {
                        return "Detalle de factura, base de IVA inválida";
                    }
                case 31714:
                    {
                        return "Detalle de factura, valor de INC invalido";
                    }
                case 31715:
                    {
                        return "Detalle de factura, base de INC inválido";
                    }
                case 31716:
                    {
                        return "Detalle de factura, porcentaje de INC inválido";
                    }
                case 31717:
                    {
                        return "Documento referenciado, Id inválido";
                    }
                case 31718:
                    {
                        return "Documento referenciado, tipo de documento inválido";
                    }
                case 31719:
                    {
                        return "Código de impuesto inválido";
                    }
                case 31720:
                    {
                        return "Porcentaje de impuesto inválido";
                    }
                case 31721:
                    {
                        return "Código de pais inválido";
                    }
                case 31722:
                    {
                        return "Tipo de identificación fiscal inválida";
                    }
                case 31723:
                    {
                        return "Código de moneda inválida";
                    }
                case 31724:
                    {
                        return "Tipo de identificación de organización inválida";
                    }
                case 31725:
                    {
                        return "Tipo de régimen inválido";
                    }
                case 31726:
                    {
                        return "Tipo de pago inválido";
                    }
                case 31727:
                    {
                        return "No se ha encontrado un certificado para firmar los comprobantes, por favor diríjase a la plataforma del proveedor tecnológico,\u00A0y cargue alguno";
                    }
                case 31728:
                    {
                        return "No cuentas con un certificado digital vigente para firmar los comprobantes, tramita uno nuevo";
                    }
                case 31729:
                    {
                        return "Carga de certificado inválido";
                    }
                case 31730:
                    {
                        return "La ciudad del adquirente no tiene un código válido";
                    }
                case 31731:
                    {
                        return "El código postal del adquirente no tiene un valor válido";
                    }
                case 31732:
                    {
                        return "El departamento del adquirente no tiene un valor válido";
                    }
                case 31733:
                    {
                        return "La identificación del método de pago es inválida";
                    }
                case 31734:
                    {
                        return "El código correspondiente al medio de pago es inválido";
                    }
                case 31735:
                    {
                        return "La fecha de pago es inválida";
                    }
                case 31736:
                    {
                        return "Formato inválido del valor retención IVA";
                    }
                case 31737:
                    {
                        return "Formato inválido del valor base de retención IVA";
                    }
                case 31738:
                    {
                        return "Formato inválido del porcentaje de retención IVA";
                    }
                case 31739:
                    {
                        return "Formato inválido del valor retefuente";
                    }
                case 31740:
                    {
                        return "Formato inválido del valor base de retefuente";
                    }
                case 31741:
                    {
                        return "Formato inválido del porcentaje de refefuente";
                    }
                case 31742:
                    {
                        return "Formato inválido del valor ReteICA";
                    }
                case 31743:
                    {
                        return "Formato inválido del valor base de ReteICA";
                    }
                case 31744:
                    {
                        return "Formato inválido del porcentaje de ReteICA";
                    }
                case 31745:
                    {
                        return "Detalle de factura, valor ReteIVA item inválido";
                    }
                case 31746:
                    {
                        return "Detalle de factura, base de ReteIVA inválida";
                    }
                case 31747:
                    {
                        return "Detalle de factura, porcentaje ReteIVA inválido";
                    }
                case 31748:
                    {
                        return "Detalle de factura, valor Retefuente item inválido";
                    }
                case 31749:
                    {
                        return "Detalle de factura, base de Retefuente inválida";
                    }
                case 31750:
                    {
                        return "Detalle de factura, porcentaje Retefuente inválido";
                    }
                case 31751:
                    {
                        return "Detalle de factura, valor ReteICA item inválido";
                    }
                case 31752:
                    {
                        return "Detalle de factura, base de ReteICA inválida";
                    }
                case 31753:
                    {
                        return "Detalle de factura, porcentaje ReteICA inválido";
                    }
                case 31754:
                    {
                        return "Número de identificación del Adquiriente faltante o formato inválido";
                    }
                case 31755:
                    {
                        return "Dígito de verificación del Adquiriente faltante o formato inválido";
                    }
                case 31756:
                    {
                        return "El total bruto mas impuestos de la factura esta vacío o no tiene el formato correcto";
                    }
                case 31757:
                    {
                        return "La unidad de medida del item # {0} es inválida";
                    }
                case 31758:
                    {
                        return "Detalle de factura, código de impuesto inválido";
                    }
                case 31759:
                    {
                        return "Tipo de Documento ERP inválido";
                    }
                case 31760:
                    {
                        return "Detalle de factura, marca del artículo inválida";
                    }
                case 31761:
                    {
                        return "Detalle de factura, modelo del artículo inválido";
                    }
                case 31762:
                    {
                        return "Detalle de factura, código del artículo inválido";
                    }
                case 31763:
                    {
                        return "Detalle de factura, código arancelario del artículo inválido";
                    }
                case 31764:
                    {
                        return "Código de moneda local inválido";
                    }
                // A long warning returned as one string, including its repeated exclamation marks.
                case 31765:
                    {
                        return "¡¡¡ADVERTENCIA!!! Te informamos que en este momento no tenemos activa la versión de producción, ya que la DIAN no ha finalizado los cambios para la estructura de la factura electrónica y demás documentos electrónicos. Intenta los próximos días";
                    }
                case 31766:
                    {
                        return "El total valor base imponible de la factura esta vacío o no tiene el formato correcto";
                    }
                case 31767:
                    {
                        return "Dígito de verificación del Obligado a Facturar faltante o formato inválido";
                    }
                case 31768:
                    {
                        return "Responsabilidades fiscales del Obligado a Facturar faltante o formato inválido";
                    }
                case 31769:
                    {
                        return "Obligación tributaria del Obligado a Facturar faltante o formato inválido";
                    }
                case 31770:
                    {
                        return "Obligado a facturar: El código de ciudad es inválido";
                    }
                case 31771:
                    {
                        return "Obligado a facturar: El nombre de ciudad es inválido";
                    }
                case 31772:
                    {
                        return "Obligado a facturar: El código de departamento es inválido";
                    }
                case 31773:
                    {
                        return "Obligado a facturar: El nombre de departamento es inválido";
                    }
                case 31774:
                    {
                        return "Obligado a facturar: El nombre de país es inválido";
                    }
                case 31775:
                    {
                        return "El valor total descuentos de la factura no tiene el formato correcto";
                    }
                case 31776:
                    {
                        return "El valor total cargos de la factura no tiene el formato correcto";
                    }
                case 31777:
                    {
                        return "No fue posible establecer comunicación con los Servicios de la DIAN. Por favor intente de nuevo mas tarde";
                    }
                case 31778:
                    {
                        return "Detalle de documento, porcentaje de descuento inválido";
                    }
                case 31779:
                    {
                        return "Documento referenciado, CUFE inválido";
                    }
                case 31780:
                    {
                        return "Estamos mejorando para ti. Debido a actualización del set de pruebas en la DIAN, es necesario que actualices tu FENSATIX y el SET ID.";
                    }
                case 31781:
                    {
                        return "Detalle de factura, valor impuesto a la bolsa inválido";
                    }
                case 31782:
                    {
                        return "Detalle de factura, base de impuesto a la bolsa inválida";
                    }
                case 31783:
                    {
                        return "Detalle de factura, valor por unidad impuesto a la bolsa inválido";
                    }
                case 31784:
                    {
                        return "Valor total impuesto a la bolsa inválido";
                    }
                case 31785:
                    {
                        return "Base total de impuesto a la bolsa inválida";
                    }
                case 31786:
                    {
                        return "Valor total por unidad impuesto a la bolsa inválido";
                    }
                case 31787:
                    {
                        return "Detalle de documento, identificación del tercero inválida";
                    }
                // 31788 and 31789 put the third party into {0}. Formatting it with "900" gives
                // "…dígito de verificación del tercero 900 inválido".
                case 31788:
                    {
                        return "Detalle de documento, dígito de verificación del tercero {0} inválido";
                    }
                case 31789:
                    {
                        return "Detalle de documento, tipo de identificación del tercero {0} inválido";
                    }
                case 31790:
                    {
                        return "Valor total impoconsumo por valor inválido";
                    }
                case 31791:
                    {
                        return "Base total de impoconsumo por valor inválida";
                    }
                case 31792:
                    {
                        return "Valor total por unidad de impoconsumo inválido";
                    }
                case 31793:
                    {
                        return "Detalle de factura, valor impuesto impoconsumo por valor inválido";
                    }
                case 31794:
                    {
                        return "Detalle de factura, base de impuesto impoconsumo por valor inválida";
                    }
                case 31795:
                    {
                        return "Detalle de factura, valor por unidad impuesto impoconsumo por valor inválido";
                    }
                case 31796:
                    {
                        return "Actualmente no puede realizar envío de documentos electrónicos, ya utilizó todos los que había comprado. Por favor diríjase a la opción de 'Comprar documentos electrónicos' en la plataforma de Factura Electrónica para continuar utilizando el servicio.";
                    }
                case 31797:
                    {
                        return "Documento referenciado, Fecha inválida";
                    }
                case 31798:
                    {
                        return "El préstamo de su certificado digital ha expirado. Por favor tramita uno nuevo, de lo contrario no podrás seguir facturando";
                    }
                case 31799:
                    {
                        return "El valor total copagos/anticipos de la factura no tiene el formato correcto";
                    }
                case 31800:
                    {
                        return "Para seguir enviando comprobantes electrónicos, comunícate con el área de Cartera para pagar tu mantenimiento de facturación electrónica.";
                    }
                case 31801:
                    {
                        return "En este momento el servicio de la DIAN no se encuentra disponible. No podrás enviar notas crédito o débito electrónicas.";
                    }
                // 31802 to 31808 share the form "Consorcios, X del Consorcio {0} inválido". Each
                // needs one formatting argument.
                case 31802:
                    {
                        return "Consorcios, nombre del Consorcio {0} inválido.";
                    }
                case 31803:
                    {
                        return "Consorcios, número de identificación del Consorcio {0} inválido.";
                    }
                case 31804:
                    {
                        return "Consorcios, tipo de identificación del Consorcio {0} inválido";
                    }
                case 31805:
                    {
                        return "Consorcios, dígito de verificación del Consorcio {0} inválido";
                    }
                case 31806:
                    {
                        return "Consorcios, tipo de régimen del Consorcio {0} inválido";
                    }
                case 31807:
                    {
                        return "Consorcios, responsabilidades fiscales del Consorcio {0} inválido";
                    }
                case 31808:
                    {
                        return "Consorcios, porcentaje de participación del Consorcio {0} inválido";
                    }
                case 31974:
                    {
                        return "Seguimiento de documentos electrónicos de prueba - Factura electrónica con validación previa";
                    }
                case 31975:
                    {
                        return "Nro Comprobante PT";
                    }
                case 31976:
                    {
                        return "Resolucion DIAN, error al validar la resolución";
                    }
                case 31994:
                    {
                        return "Versión factura electrónica";
                    }
                case 32001:
                    {
                        return "Fecha inicio vigencia";
                    }
                case 32002:
                    {
                        return "Fecha final vigencia";
                    }
                case 32003:
                    {
                        return "Seguimiento certificado digital";
                    }
                case 32004:
                    {
                        return "Sin documentos";
                    }
                case 32005:
                    {
                        return "En proceso";
                    }
                case 32006:
                    {
                        return "Aceptado";
                    }
                case 32007:
                    {
                        return "Rechazado";
                    }
                case 32008:
                    {
                        return "Completado";
                    }
                case 32009:
                    {
                        return "Vencido";
                    }
                case 32010:
                    {
                        return "Número de solicitud";
                    }
                case 32011:
                    {
                        return "El certificado ha sido generado y cargado en la plataforma tecnológica.";
                    }
                case 32012:
                    {
                        return "Factura con resolución de pruebas , no se puede enviar Electronicamente";
                    }
                case 32013:
                    {
                        return "Estado Factura DIAN";
                    }
                case 32014:
                    {
                        return "Nro intentos de envío";
                    }
                case 32015:
                    {
                        return "Nro comprobante Fensatix";
                    }
                case 32016:
                    {
                        return "Detalle seguimiento de documentos electrónicos";
                    }
                case 32017:
                    {
                        return "El documento ya se encuentra aceptada por la DIAN y el contenido de la misma no corresponde al original.Sugerimos editar la factura y garantizar que contenga la misma información.";
                    }
                case 32018:
                    {
                        return "El documento ya se encuentra aceptada por la DIAN y esta almacenada correctamente.";
                    }
                case 32019:
                    {
                        return "Factura rechazada por envío posterior a la fecha estipulada por el decreto 682 de 2020.";
                    }
                // The literal starts with a space and an HTML line break, so it reads as a
                // fragment appended after another message and rendered as HTML. The spaces around
                // "=" inside its style attribute are part of the markup text.
                case 32026:
                    {
                        return " <br/> <span style = 'font-weight: bold;' > Por favor corrige y envía nuevamente la solicitud en la ruta: Seguimiento certificado digital - Tramita tu certificado digital </span>";
                    }
                case 32027:
                    {
                        return "La fecha de inicio del certificado no es válida.";
                    }
                case 32028:
                    {
                        return "El XML no tiene sección de medios de pago";
                    }
                case 32029:
                    {
                        return "Motivo rechazo";
                    }
                case 32030:
                    {
                        return "La resolución que esta sincronizando enviada por la Dian no tiene la clave técnica requerida para el proceso. Por favor comuníquese con la Dian para que se valide esta clave técnica y vuelva a intentar el proceso de sincronización.";
                    }
                case 32031:
                    {
                        return "Ya has superado tu etapa de pruebas, puedes ingresar al Software y continuar con el siguiente paso donde podrás configurar tu factura de venta.";
                    }
                case 32032:
                    {
                        return "Fecha de envío";
                    }
                case 32033:
                    {
                        return "Error al generar el PDF";
                    }
                case 32034:
                    {
                        return "Los datos básicos y los datos tributarios son requeridos";
                    }
                case 32035:
                    {
                        return "Comprobantes por cliente";
                    }
                case 32036:
                    {
                        return "Recepción y envío comprobantes DIAN";
                    }
                case 32037:
                    {
                        return "Seguimiento envío correos";
                    }
                case 32038:
                    {
                        return "Último correo electrónico";
                    }
                case 32039:
                    {
                        return "Enviar comprobante";
                    }
                // 32040 and 32041 differ only in their final verb. Each takes one item, {0}, for
                // the expiry point.
                case 32040:
                    {
                        return "El certificado digital que estas usando vence el {0}. No podrás seguir facturando electrónicamente. Adquiere tu certificado ahora.";
                    }
                case 32041:
                    {
                        return "El certificado digital que estas usando vence el {0}. No podrás seguir facturando electrónicamente. Tramita tu certificado ahora.";
                    }
                case 32042:
                    {
                        return "Por favor realiza el envío de los documentos en la ruta: Seguimiento certificado digital - Tramita tu certificado digital.";
                    }
                case 32043:
                    {
                        return "Sucursal cliente";
                    }
                // 32044 to 32047 each take one quoted item. Formatting it with "D1" gives "El
                // código de la razón de descuento 'D1' a nivel de comprobante es obligatorio".
                case 32044:
                    {
                        return "El código de la razón de descuento '{0}' a nivel de comprobante es obligatorio";
                    }
                case 32045:
                    {
                        return "La descripción de la razón del cargo o descuento '{0}' a nivel de comprobante es obligatoria";
                    }
                case 32046:
                    {
                        return "El porcentaje del cargo o descuento '{0}' es obligatorio";
                    }
                case 32047:
                    {
                        return "El valor de la base del cargo y descuento '{0}' es obligatorio";
                    }
                // {0} is appended directly after the colon with no space. Formatting it with
                // "enlace" yields "…en el siguiente enlace:enlace".
                case 32048:
                    {
                        return "Al pagar tu mantenimiento renovamos el préstamo del certificado digital de Fensatix por un año. Para activarlo, debes cargar nuevamente tu carta de exoneración en el siguiente enlace:{0}";
                    }
                // This literal uses only {1} and no {0}, so string.Format needs at least two
                // arguments, the first of which is ignored. Formatting it with one argument throws
                // FormatException.
                case 32049:
                    {
                        return "Si deseas adquirir un certificado digital propio, puedes hacer la compra en el siguiente enlace:{1}";
                    }
                // HTML version of the expiry notice: {0} sits inside a strong element with an
                // inline colour, all inside a grey span. 32065 uses the same layout with a
                // different colour for a past expiry.
                case 32050:
                    {
                        return "<span style= 'color: #747474'> El certificado digital que estas usando vence el <strong style = 'color:#ffa532'> {0} </strong>. No podrás seguir facturando electrónicamente. Adquiere tu certificado ahora. </span>";
                    }
                case 32051:
                    {
                        return "El valor total bruto no es igual a la suma del valor de los items";
                    }
                case 32052:
                    {
                        return "La suma del valor total de los items debe ser igual al valor subtotal más tributos (Impuestos)";
                    }
                case 32053:
                    {
                        return "Método de pago inválido";
                    }
                case 32054:
                    {
                        return "Medio de pago inválido";
                    }
                case 32055:
                    {
                        return "El emisor no tiene tributos relacionados";
                    }
                case 32056:
                    {
                        return "El emisor no tiene una responsabilidad fiscal relacionada";
                    }
                case 32057:
                    {
                        return "El código del país del adquiriente es inválido";
                    }
                case 32058:
                    {
                        return "El emisor tiene una o más responsabilidad fiscales inválidas";
                    }
                case 32059:
                    {
                        return "El adquirente tiene una o más responsabilidad fiscales inválidas";
                    }
                case 32060:
                    {
                        return "El adquirente no tiene una responsabilidad fiscal relacionada";
                    }
                case 32061:
                    {
                        return "El valor del precio de referencia no puede ser cero para items con valor total en cero";
                    }
                case 32062:
                    {
                        return "Existen tributos repetidos";
                    }
                case 32063:
                    {
                        return "Los valores monetarios no pueden ser negativos";
                    }
                case 32064:
                    {
                        return "Los valores de los porcentajes no pueden ser negativos";
                    }
                // This is the same structure as 32050, with a different strong colour and "venció"
                // in place of "vence". It still takes one item.
                case 32065:
                    {
                        return "<span style= 'color: #747474'> El certificado digital que estas usando venció el <strong style = 'color:#F7274E'> {0} </strong>. No podrás seguir facturando electrónicamente. Adquiere tu certificado ahora. </span>";
                    }
                case 32066:
                    {
                        return "El certificado digital que estas usando venció el {0}. No podrás seguir facturando electrónicamente. Adquiere tu certificado ahora.";
                    }
                case 32067:
                    {
                        return "El certificado digital que estas usando venció el {0}. No podrás seguir facturando electrónicamente. Tramita tu certificado ahora.";
                    }
                case 32068:
                    {
                        return "El total del tributo no corresponde a la suma de cada una de las tarifas informadas para este tributo";
                    }
                case 32069:
                    {
                        return "El valor del tributo es diferente del producto del procentaje aplicado sobre la base imponible";
                    }
                case 32070:
                    {
                        return "El valor de CUFE no puede quedar vacío";
                    }
                case 32071:
                    {
                        return "El valor del Algoritmo del CUFE no puede quedar vacío";
                    }
                case 32072:
                    {
                        return "El valor del código QR no puede quedar vacío";
                    }
                case 32073:
                    {
                        return "El valor del cargo total es distinto a la suma de los cargos globales";
                    }
                case 32074:
                    {
                        return "Detalle de documento, porcentaje de cargo inválido";
                    }
                case 32075:
                    {
                        return "Usuario y/o contraseña incorrecta, por favor verifique su configuración";
                    }
                case 32076:
                    {
                        return "El envío de comprobantes electrónicos está tardando más de lo esperado. Puedes seguir facturando e intentar el envío más tarde, por la ruta Factura electrónica - Otras opciones - Envío masivo de comprobantes electrónicos.";
                    }
                case 32077:
                    {
                        return "El valor del tributo es diferente al precio unitario del impuesto multiplicado por la cantidad de item vendidos";
                    }
                case 32078:
                    {
                        return "No se pudo enviar el comprobante. Espera unos minutos y envíalo nuevamente.";
                    }
                case 32079:
                    {
                        return "No has asociado los prefijos de tu resolución en la página de la DIAN.";
                    }
                case 32080:
                    {
                        return "El redondeo total de los impuestos no coresponde al la suma de redondeos de cada uno de los impuestos";
                    }
                case 32081:
                    {
                        return "Rechazo solicitud de certificado digital";
                    }
                case 32082:
                    {
                        return "Certificado digital próximo a vencer";
                    }
                // The ten-day limit appears only in the message text. This method enforces nothing
                // about dates.
                case 32083:
                    {
                        return "La fecha de elaboración del comprobante no puede ser superior o inferior en mas de 10 días a la fecha actual.";
                    }
                case 32084:
                    {
                        return "Estas ingresando un NIT diferente con el que iniciaste el envío de tus documentos electrónicos y este no se puede modificar.";
                    }
            }
            // Reached only when no case label matched, since every matched case has already
            // returned. The flag therefore changes fallback results only. It is shared static
            // state of the partial class, so a change to it affects every later unmatched lookup
            // on any thread.
            if (mblnMostrarMarca)
            {
                // Marks fallback text by wrapping it in brackets: MessageID 99999 with "Save"
                // returns "[Save]" when the flag is set. If MessageText is null, C# concatenation
                // treats it as empty, so the result is "[]".
                MessageText = "[" + MessageText + "]";
            }
            // Returns the caller's text, bracketed or not. With the flag off and MessageText null,
            // the method returns null, and an empty string comes back empty.
            return MessageText;
        }
    }
}
