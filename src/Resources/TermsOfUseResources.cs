/*
 * Holds the terms-of-use text as two compile-time JSON strings, one English and one Serbian, and
 * picks one of them from a culture name. Each string is a single JSON object with a "title" string
 * and a "sections" array. Every entry in that array has a "type" of "disclaimer", "sectionTitle"
 * or "sectionText" and a "text" string, and the disclaimer entry also has an "isBold" flag.
 * GetTermsOfUseForCulture is the only selector: it returns the Serbian constant when the name
 * lowercases to "sr" and the English constant otherwise. Both values are constants, so no state is
 * shared and calls can come in any order.
 */
namespace torvetec.Resources;

/// <summary>
/// Because the class is static it cannot be instantiated, and callers reach everything through the
/// type name. Both strings are const, so the compiler copies their values into any assembly that
/// reads the fields directly. After a text change, those assemblies must be rebuilt, or they keep
/// showing the old wording. Reading through GetTermsOfUseForCulture avoids that, because the
/// selection happens inside this assembly. Keep the English and Serbian documents in the same
/// shape: same section types, same order and the same numbering of titles. A reader that walks the
/// sections array then gets the same layout in either language.
/// </summary>
public static class TermsOfUseResources
{
    /// <summary>
    /// This English document is a C# raw string literal. Backslashes are not escape characters
    /// here, so each \" reaches the JSON text unchanged, and a JSON parser then reads it as an
    /// escaped quote inside the value. Every content line must start with at least the four spaces
    /// that precede the closing triple quote. The compiler strips that indentation, and a shorter
    /// line is a compile error. The deeper or uneven indentation of some "{" lines has no effect in
    /// JSON. Trailing commas are not allowed by the JSON standard, so check the comma after each
    /// entry when you add or remove one. Inline emphasis is written as ** and __ pairs inside the
    /// text values, and nothing in this class interprets those markers.
    /// </summary>
    public const string TermsOfUseEn = """
    {
      "title": "",
      "sections": [
        {
          "type": "disclaimer",
          "text": "THIS TERMS AND CONDITIONS OF USE FOR THE SNAPDRAGON ENTERPRISE SOFTWARE READINESS TOOL (THE \"**AGREEMENT**\") IS A LEGALLY BINDING AGREEMENT BETWEEN TALVAVAN TECHNOLOGIES, INC. (\"EVNEZO\") AND YOU, AS AN INDIVIDUAL OR AS AN AUTHORIZED REPRESENTATIVE ON BEHALF OF YOUR COMPANY (\"**YOU**\", \"**You**\", \"**YOUR**\" OR \"**Your**\"). EVNEZO IS WILLING TO LICENSE THE SNAPDRAGON ENTERPRISE SOFTWARE READINESS TOOL, INCLUDING ANY UPDATES (AS DEFINED BELOW) (HEREINAFTER COLLECTIVELY REFERRED TO AS THE \"**APPLICATION**\") TO YOU ONLY ON THE CONDITION THAT YOU ACCEPT AND AGREE TO ALL OF THE TERMS AND CONDITIONS IN THIS AGREEMENT. BY DOWNLOADING THE APPLICATION (\"**EFFECTIVE DATE**\") YOU ACKNOWLEDGE THAT YOU HAVE READ THIS AGREEMENT, UNDERSTAND IT AND AGREE TO BE BOUND BY ITS TERMS AND CONDITIONS.  IF YOU DO NOT AGREE TO THESE TERMS, EVNEZO IS UNWILLING TO AND DOES NOT LICENSE THE APPLICATION TO YOU, AND YOU MUST NOT DOWNLOAD NOR USE THE APPLICATION. IF YOU DO NOT AGREE TO THESE TERMS, YOU MUST DISCONTINUE THE INSTALLATION PROCESS AND YOU SHALL NOT USE THE APPLICATION OR RETAIN ANY COPIES OF THE APPLICATION.  ANY USE OR POSSESSION OF THE APPLICATION BY YOU IS SUBJECT TO THE TERMS AND CONDITIONS SET FORTH IN THIS AGREEMENT.",
          "isBold": false
        },
        {
          "type": "sectionTitle",
          "text": "1. LICENSE GRANT"
        },
        {
          "type": "sectionText",
          "text": "1.1. __License to Application__. Subject to the terms of this Agreement, EVNEZO hereby grants to You a personal, non-exclusive, non-sublicensable, non-transferable, revocable, limited copyright license, during the term of this Agreement, to download, install and use the Application in machine-readable (i.e., object code) form only, solely for Your personal, non-commercial use."
        },
        {
          "type": "sectionText",
          "text": "1.2. __Application Updates__. You agree that the Application from time to time may automatically download and install updates, upgrades and additional features (collectively, \"Updates\") that EVNEZO deems reasonable, beneficial to You and/or reasonably necessary. You acknowledge and agree that any obligation EVNEZO may have to support the previous version(s) may be ended upon the availability of the update, upgrade and/or implementation of additional features. This Agreement shall apply to any Updates that are not distributed with a separate license or other agreement."
        },
        {
          "type": "sectionText",
          "text": "1.3. __Third-Party Software__. The Application may contain or link to certain software code and/or materials, including, without limitation, open-source software components, that are written or owned by third parties (\"**Third-Party Software**\"). EVNEZO may provide You with notice and/or attribution information pertaining to Third-Party Software, which information may be provided in the form of a separate document, a digital file, release notes, a support website, software code, or other suitable communication (each a \"**Notice File**\"). Except where expressly prohibited by a third-party license contained in a Notice File, including, without limitation, any open source license included therein, Your use of such Third-Party Software together with the Application is subject to the terms and conditions of this Agreement, and the content of such Notice File is provided solely to satisfy EVNEZO's attribution and/or notice requirements. You further acknowledge and agree that: (a) compliance with all copyright laws and third party license(s) included in any Notice File are Your responsibility and You shall indemnify EVNEZO for any breach of such terms; (b) You shall not remove or alter any Notice File; (c) except as may be granted by separate express written agreement, no licenses to (i) any patents, trademarks, copyrights, or other intellectual property of EVNEZO or any EVNEZO Affiliate, or (ii) any patents, trademarks, copyrights, or other intellectual property of any acquirer of EVNEZO, or any affiliate of such acquirer, are provided by any Notice File; (d) the Application, including any part thereof, provided to You is NOT A CONTRIBUTION to any open source project; and (e) in the event of any conflict between the terms and conditions of this Agreement and any third party license included in a Notice File, this Agreement shall control, except as otherwise expressly provided for in such Notice File."
        },
        {
          "type": "sectionText",
          "text": "1.4. __Suggestions and Improvements__. EVNEZO may from time to time receive suggestions, feedback or other information from You concerning the Application. Any suggestions, feedback or other disclosures received from You are and shall be entirely voluntary on Your part.  EVNEZO shall be free to use suggestions, feedback or other information received from You without obligation of any kind to You. You grant EVNEZO and EVNEZO Affiliates an irrevocable, non-exclusive, royalty-free, perpetual, worldwide right and license to use, modify, publish, distribute, create derivative works of and sublicense the feedback, in any media now known or hereinafter devised."
        },
        {
          "type": "sectionTitle",
          "text": "2. NO OTHER LICENSES OR INTELLECTUAL PROPERTY RIGHTS"
        },
        {
          "type": "sectionText",
          "text": "Neither this Agreement, nor any Notice File, nor any act by EVNEZO or a EVNEZO Affiliate (as defined below) pursuant to this Agreement or relating to the Application (including, without limitation, the provision by EVNEZO or a EVNEZO Affiliate of the Application), shall provide to You any license or any other rights whatsoever under any patents, trademarks, trade secrets, copyrights or any other intellectual property of EVNEZO or any EVNEZO Affiliate, except for the copyright rights expressly set forth in Section 1.1 (License to Application) of this Agreement.  You understand and agree that: (i) neither this Agreement, nor delivery of the Application, grants any right to practice, or any other right at all with respect to, any patent of EVNEZO or any EVNEZO Affiliate; and (ii) a separate license agreement from EVNEZO or a EVNEZO Affiliates, as the case may be, is needed to use or practice any patent of EVNEZO or any EVNEZO Affiliate. You agree not to contend in any context that, as a result of the provision or use of the Application, either EVNEZO or any EVNEZO Affiliate has any obligation to extend, or You or any other party has obtained any right to, any license, whether express or implied, with respect to any patent of EVNEZO or any EVNEZO Affiliate for any purpose. As used herein, \"**EVNEZO Affiliate**\" means any entity which Controls, is Controlled by or is under common Control with EVNEZO. Any entity will be considered a EVNEZO Affiliate only for so long as the Control exists. \"**Control**\" means (i) the beneficial ownership (whether direct or indirect) of more than fifty percent (50%) of the voting power of an entity or (ii) in the case of an entity that does not have outstanding voting shares or securities, the majority (i.e., more than fifty percent (50%)) of the equity interests in such entity is now or hereafter owned or controlled by another entity, either directly or indirectly. The term \"Controlled\" shall have the meaning that is correlative to the foregoing."
        },
        {
          "type": "sectionTitle",
          "text": "3. RESTRICTIONS"
        },
        {
          "type": "sectionText",
          "text": "3.1. __Use Restrictions__. You shall not attempt, knowingly permit or encourage others to attempt to: (i) reverse engineer, reverse compile, disassemble, decompile, or translate the Application, or otherwise attempt to derive the source code version of the Application, in whole or part; (ii) use any mechanical, electronic, or other method to trace, decompile, disassemble or decrypt the Application; (iii) use the Application for any purpose that is illegal or may cause reputational harm to EVNEZO or a EVNEZO Affiliate; (iv) make any copies of the Application; (v) rent, lease, loan, reproduce, distribute, publicly perform, publicly display or create derivative works of or based on the Application, or disclose, provide or otherwise distribute or transfer, in any manner, to any third party the Application or any portion thereof; or (vi) use the Application for any purpose other than as expressly permitted in Section 1.1 (License to Application) of this Agreement. In addition, You shall not incorporate, link, distribute or use any third party software or code in conjunction with the Application in such a way that: (a) creates, purports to create or has the potential to create, obligations with respect to the Application or other EVNEZO software, including without limitation the distribution or disclosure of any source code; or (b) grants, purports to grant, or has the potential to grant to any third party any rights to or immunities under any EVNEZO intellectual property rights or proprietary rights, including without limitation as such rights exist in or relate to the Application.  Without limiting the generality of the foregoing, You shall not engage in any act or failure to act, that enables, causes or facilitates any use or distribution of the Application (or any third-party software) in a manner that causes any patents, copyrights or other intellectual property rights owned or controlled by EVNEZO or any EVNEZO Affiliates (or for which EVNEZO or any EVNEZO Affiliates has received license rights) to become subject to any encumbrance or terms and conditions of any Open Source License. The rights granted by EVNEZO in Section 1.1 (License to Application) are expressly conditioned upon Your full compliance with the foregoing sentence. As used herein, \"**Open Source License**\" means any agreement that requires, as a condition of use, modification and/or distribution of any software or other software incorporated into, derived from or distributed with such software (each, a \"**Work**\"), any of the following: (a) the making available of source code, object code or design information regarding a Work; (b) the granting of any permission or other right for creating modifications to or derivative works regarding a Work; or (c) the granting of any royalty-free license rights to any party under any patents or other intellectual property rights regarding a Work.  By means of example and without limitation, Open Source License includes the following licenses and/or distribution models: (i) the GNU General Public License, (ii) the GNU Lesser General Public License, (iii) the Mozilla Public License or (iv) any other open source, free Application or community licenses (such as, without limitation, those listed on http://www.opensource.org/licenses/alphabetical)."
        },
        {
          "type": "sectionText",
          "text": "3.2. __Age Requirements__. The Application is available for individuals aged 18 years or older."
        },
        {
          "type": "sectionTitle",
          "text": "4. OWNERSHIP"
        },
            {
          "type": "sectionText",
          "text": "Notwithstanding anything to the contrary hereunder, (i) EVNEZO shall retain ownership of all aspects of the Application and all related information provided hereunder, including, but not limited to, all right, title, and interest in and to all intellectual property rights related thereto; and (ii) EVNEZO shall retain ownership of all aspects of any and all derivative works thereto (regardless of creator), including, but not limited to, all right, title and interest in and to all intellectual property rights in such derivative works. In addition, You agree that You will only use the Application and related information for the purposes contemplated under this Agreement. Unauthorized use or disclosure of the Application and/or such information would cause irreparable harm and significant injury to EVNEZO, EVNEZO Affiliates, and/or its licensors that would be difficult to ascertain or quantify; accordingly, You agree that EVNEZO, EVNEZO Affiliates, and/or its licensors shall have the right to obtain injunctive or other equitable relief to enforce the terms of this Agreement without limiting any other rights or remedies. "
        },
        {
          "type": "sectionTitle",
          "text": "5. TECHNICAL SUPPORT"
        },
            {
          "type": "sectionText",
          "text": "You acknowledge and agree that the Application is provided \"AS IS\" and that EVNEZO is under no obligation to provide any form of technical support for the Application."
        },
        {
          "type": "sectionTitle",
          "text": "6. NO WARRANTY"
        },
            {
          "type": "sectionText",
          "text": "YOU EXPRESSLY ACKNOWLEDGE AND AGREE THAT THE USE OF THE APPLICATION IS AT YOUR SOLE RISK. THE APPLICATION AND TECHNICAL SUPPORT, IF ANY, ARE PROVIDED \"AS IS\" AND WITHOUT WARRANTY OF ANY KIND, WHETHER EXPRESS OR IMPLIED. TO THE MAXIMUM EXTENT PERMITTED UNDER APPLICABLE LAWS, EVNEZO, AND ITS LICENSOR(S) (FOR THE PURPOSES OF SECTIONS 6 (NO WARRANTY), 7 (LIMITATION OF LIABILITY) AND 8 (INDEMNITY), EVNEZO AND ITS LICENSOR(S) SHALL BE COLLECTIVELY REFERRED TO AS EVNEZO) EXPRESSLY DISCLAIM ALL WARRANTIES, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO IMPLIED WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, AND NONINFRINGEMENT.  EVNEZO DOES NOT WARRANT THAT THE FUNCTIONS CONTAINED IN THE APPLICATION WILL MEET YOUR REQUIREMENTS, OR THAT THE OPERATION OF THE APPLICATION WILL BE UNINTERRUPTED OR ERROR-FREE, OR THAT DEFECTS IN THE APPLICATION WILL BE CORRECTED.  FURTHERMORE, EVNEZO DOES NOT WARRANT OR MAKE ANY REPRESENTATIONS REGARDING THE USE OR THE RESULTS OF THE USE OF THE APPLICATION IN TERMS OF ITS CORRECTNESS, ACCURACY, RELIABILITY, OR OTHERWISE. NO ORAL OR WRITTEN INFORMATION OR ADVICE GIVEN BY EVNEZO OR ITS AUTHORIZED REPRESENTATIVES SHALL CREATE A WARRANTY OR IN ANY WAY INCREASE THE SCOPE OF ANY WARRANTY. SOME JURISDICTIONS DO NOT ALLOW THE EXCLUSION OF IMPLIED WARRANTIES, SO THE ABOVE EXCLUSION MAY NOT APPLY OR MAY BE LIMITED."
        },
        {
          "type": "sectionTitle",
          "text": "7. LIMITATION OF LIABILITY"
        },
            {
          "type": "sectionText",
          "text": "TO THE MAXIMUM EXTENT PERMITTED UNDER APPLICABLE LAWS, UNDER NO CIRCUMSTANCES, INCLUDING WITHOUT LIMITATION NEGLIGENCE, SHALL EVNEZO, EVNEZO AFFILIATES OR THEIR DIRECTORS, OFFICERS, EMPLOYEES OR AGENTS BE LIABLE FOR ANY INDIRECT, INCIDENTAL, SPECIAL, PUNITIVE OR CONSEQUENTIAL DAMAGES (INCLUDING BUT NOT LIMITED TO DAMAGES FOR LOSS OF BUSINESS PROFITS, BUSINESS INTERRUPTION, LOSS OF BUSINESS INFORMATION AND THE LIKE) ARISING OUT OF OR IN CONNECTION WITH THIS AGREEMENT OR ANY DOWNLOAD, INSTALLATION OR USE OF, OR INABILITY TO USE, THE APPLICATION, EVEN IF EVNEZO HAS BEEN ADVISED OF THE POSSIBILITY OF SUCH DAMAGES. SOME JURISDICTIONS DO NOT ALLOW THE LIMITATION OR EXCLUSION OF LIABILITY FOR INCIDENTAL OR CONSEQUENTIAL DAMAGES SO THE ABOVE LIMITATION OR EXCLUSION MAY NOT APPLY OR MAY BE LIMITED.  EVNEZO HAS NO OBLIGATION TO DEFEND OR INDEMNIFY YOU UNDER THIS AGREEMENT.  IN NO EVENT SHALL EVNEZO AND/OR ITS AFFILIATES' TOTAL AGGREGATE LIABILITY TO YOU FOR ANY AND ALL DAMAGES, LOSSES, CLAIMS AND CAUSES OF ACTIONS (WHETHER IN CONTRACT, TORT, INCLUDING NEGLIGENCE, INDEMNIFICATION, OR OTHERWISE) EXCEED FIFTY U.S. DOLLARS (US$50)."
        },
        {
          "type": "sectionTitle",
          "text": "8. INDEMNITY"
        },
            {
          "type": "sectionText",
          "text": "You agree to defend, indemnify and hold EVNEZO and EVNEZO Affiliates, and their respective officers, directors, employees, agents, successors and assigns harmless from and against any and all claims, losses, damages, judgments, costs, liabilities and expenses (including attorneys' fees) arising out of or related to Your use, misuse or operation of the Application to the fullest extent permitted by law."
        },
        {
          "type": "sectionTitle",
          "text": "9. TERM AND TERMINATION"
        },
            {
          "type": "sectionText",
          "text": "This Agreement shall be effective upon acceptance by You and shall continue until terminated. You may terminate the Agreement at any time by deleting and destroying all copies of the Application and all related information in Your possession or control. This Agreement terminates immediately and automatically, with or without notice, if You fail to comply with any provision hereof.  Additionally, EVNEZO may at any time terminate this Agreement, without cause, upon notice to You or by posting notice on the Application download site or removing ability to download the Application. Upon termination You must delete or destroy all copies of the Application in Your possession and the license granted to You in this Agreement shall terminate. Sections 2 through 12 of this Agreement shall survive the termination of this Agreement. In the event that any restrictions, conditions, limitations or exclusions that are set forth in Section 3 (Restrictions) of this Agreement are found to be either invalid or unenforceable, the rights granted in Section 1 (License Grant) shall be null, void and ineffective from the Effective Date, and EVNEZO shall also have the right to terminate this Agreement immediately, and with retroactive effect to the Effective Date."
        },
        {
          "type": "sectionTitle",
          "text": "10. EXPORT COMPLIANCE"
        },
            {
          "type": "sectionText",
          "text": "You acknowledges that the Application obtained from EVNEZO may be subject to  US export control and economic sanctions laws, orders, and regulations, including without limitation the Export Administration Regulations (\"**EAR**\") 15 CFR Parts 730-774, and the Foreign Assets Control Regulations, 31 CFR Parts 500-599, as well as similar laws and regulations of other applicable jurisdictions (collectively, \"**Export and Sanctions Laws**\"). In connection with the performance of their obligations under this Agreement, You agree that You (i) will comply with all Export and Sanctions Laws, including by obtaining any required US or other country licenses, authorizations, or approvals; and (ii) will not engage in any activity that would reasonably be expected to cause EVNEZO to violate any Export and Sanctions Laws. You agree that You will not directly or indirectly export, re-export, transfer or release (collectively, \"**Export**\") any Application (whether or not incorporated into another item) or any direct product thereof, to any country or territory, its government, any entity located in or organized under the laws of such country or territory, or any individual located or resident in such country or territory, if, at the time of Export, the US government maintains comprehensive economic sanctions or an embargo with respect to such country or territory (\"**Embargoed Country**\"), without prior government authorization. The US government currently maintains comprehensive economic sanctions or an embargo against Cuba, Iran, North Korea, Syria, and the Crimea and other regions of Ukraine controlled by the Russian Federation.  The US government also has imposed extensive export controls and economic sanctions on, inter alia, Belarus, the Russian Federation, and Venezuela. You further agree not to directly or indirectly employ any Application in, or Export any Application for, end uses or end users that would violate the controls in Part 744 of the EAR, without prior US government authorization, including those related to prohibited missile or unmanned aerial vehicle (\"**UAV**\") technology; prohibited nuclear, chemical, or biological weapons activities; prohibited supercomputer and semiconductor manufacturing end uses; or for any prohibited military end use or end user. You warrant that You are not: (i) listed on a prohibited or restricted party list published by the US government, including but not limited to the U.S. Department of Treasury's \"List of Specially Designated Nationals and Blocked Persons\" and \"Consolidated Sanctions List\", and the US Department of Commerce's Entity List, Unverified List, and Denied Persons List, or any similar list maintained by the United Kingdom, the European Union or its Member States, or other applicable local authority; (ii) located, organized or resident in an Embargoed Country; (iii) owned (50% or more in the aggregate) or controlled, directly or indirectly, by a person or entity described in clauses (i) or (ii); or (iv) otherwise the target of US sanctions (collectively, \"**Restricted Parties**\"). You shall not Export any Application to any Restricted Parties without prior US government authorization, to the extent required by regulation. If You are a person or entity located in Belarus, Cambodia, the People's Republic of China, the Russian Federation, Venezuela or Myanmar, You certify that it is not a \"military end-user\" as that term is defined in section 744.21 of the EAR. You acknowledge that the foregoing certifications are conditions to You access to the Application."
        },
        {
          "type": "sectionTitle",
          "text": "11. GOVERNMENT END USERS"
        },
        {
          "type": "sectionText",
          "text": "If You are acting on behalf of an agency or instrumentality of the U. S. government, the Application is \"commercial computer software\" and \"commercial computer software documentation\" developed exclusively at private expense by EVNEZO. Pursuant to FAR 12.212 or DFARS 227 7202 and their successors, as applicable, use, reproduction and disclosure of the Application is governed by the terms of this Agreement."
        },
        {
          "type": "sectionTitle",
          "text": "12. GENERAL"
        },
            {
          "type": "sectionText",
          "text": "It is expressly understood that this Agreement is non-exclusive for both parties. Except as specifically agreed otherwise, this Agreement does not grant either party any exclusive privileges or rights.  You are not permitted to transfer or assign this Agreement or any of the rights, duties or obligations hereunder, however, EVNEZO may assign all or part of this Agreement without notice. This Agreement is governed and interpreted in accordance with the laws of the State of California without giving effect to its conflict of laws provisions. The United Nations Convention on Contracts for the International Sale of Goods is expressly disclaimed and shall not apply. Any claim arising out of or related to this Agreement must be brought exclusively in a federal or state court located in San Diego County, California and You consent to the jurisdiction and venue of such courts. If any provision of this Agreement shall be invalid, the validity of the remaining provisions of this Agreement shall not be affected. This Agreement is the entire and exclusive agreement between EVNEZO and You with respect to the Application and supersedes all prior agreements (whether written or oral) and other communications between EVNEZO and You with respect to the Application. This Agreement may be amended at any time upon mutual agreement by the parties. Except to the extent that EVNEZO is expressly precluded by applicable law, EVNEZO further reserves the right to make changes to this Agreement on a prospective basis, either to reflect changes in or required by law (including without limitation changes to ensure the enforceability of this Agreement) or changes in business practices, by posting notice of the change at the Application download site and You should regularly review that site for changes. If You continue to use the Application more than sixty (60) days after notice of the change has been given, then You shall be deemed to have accepted this change."
        },
        {
          "type": "sectionTitle",
          "text": "13. PRIVACY & AI USAGE"
        },
        {
          "type": "sectionText",
          "text": "In order to operate and provide You the Application, EVNEZO and/or EVNEZO Affiliates may collect and process certain information (including personal information) about You. EVNEZO's (and EVNEZO Affiliates) practices with respect to such information is described in the privacy policy available at www.vendor.example/privacy (\"**Privacy Policy**\"). With Your consent, the Application collects the following user data: (i) Your data (including name, email, company, country, region) during user registration in order for EVNEZO to use for marketing activities; (ii) an aggregated list of installed software on Your PC after running the desktop utility to perform the compatibility assessment; and (iii) Your input on applications You would like to be compatible  in order to assist EVNEZO development efforts. You can opt to delete Your account data to disassociate all personally identifiable information by selecting the delete account feature under the settings option. The data will be retained until the earlier of (a) deprecation of the Application or (b) You delete Your account. By agreeing to this Agreement, You acknowledge that You have been given the opportunity to fully read the Privacy Policy and be informed of how EVNEZO may collect and process Your information. Your information collected through the Application may be stored and processed in the United States or any other countries in which EVNEZO or EVNEZO Affiliates or agents maintain facilities. For additional information, please refer to the Privacy Policy. Any software application recommendations provided to You are generated with the help of AI. It's supported by info from EVNEZO. Generative AI is a work in progress and info quality may vary. For additional information on EVNEZO's  AI feature guidelines, please visit: https://www.vendor.example/site/ai-feature-user-guidelines."
        },
        {
          "type": "sectionText",
          "text": "**BY DOWNLOADING THE APPLICATION, YOU REPRESENT, WARRANT AND CERTIFY THAT: (I) IF APPLICABLE, YOU ARE AN AUTHORIZED REPRESENTATIVE OF THE LEGAL ENTITY YOU REPRESENT; (II) YOU HAVE READ THIS AGREEMENT AND UNDERSTAND IT; (III) IF APPLICABLE, YOU HAVE THE AUTHORITY TO BIND THE LEGAL ENTITY YOU REPRESENT TO THE TERMS AND CONDITIONS OF THIS AGREEMENT; AND (IV) YOU AGREE TO BE BOUND BY ITS TERMS AND CONDITIONS. **"
        }
      ]
    }
    """;

    /// <summary>
    /// The Serbian document follows the same schema as TermsOfUseEn: a disclaimer entry with
    /// "isBold" false, then numbered sectionTitle entries, each followed by its sectionText
    /// entries. Its quoted terms use the typographic ‘ and ' characters, which need no escaping
    /// inside a JSON string. That keeps the raw literal free of \" sequences, except for the ones
    /// in the source text. The same raw-literal rule applies: every content line needs the
    /// four-space indentation of the closing delimiter. Non-ASCII letters such as š, ć, č and đ are
    /// stored directly and stay valid JSON as written.
    /// </summary>
    public const string TermsOfUseSr = """
    {
      "title": "USLOVI KORIŠĆENJA ZA ALAT SNAPDRAGON ENTERPRISE SOFTWARE READINESS",
      "sections": [
        {
          "type": "disclaimer",
          "text": "OVI USLOVI KORIŠĆENJA ZA ALAT SNAPDRAGON ENTERPRISE SOFTWARE READINESS (DALJE U TEKSTU: ‘**SPORAZUM**') PREDSTAVLJAJU PRAVNO OBAVEZUJUĆI SPORAZUM IZMEĐU KOMPANIJE TALVAVAN TECHNOLOGIES, INC. (‘EVNEZO') I VAS, KAO POJEDINCA ILI OVLAŠĆENOG ZASTUPNIKA U IME VAŠE KOMPANIJE (‘**VI**', ‘**VAŠ**'). EVNEZO JE SPREMAN DA VAM LICENCIRA ALAT SNAPDRAGON ENTERPRISE SOFTWARE READINESS, UKLJUČUJUĆI SVA AŽURIRANJA (KAKO JE DEFINISANO U NASTAVKU) (U DALJEM TEKSTU ZAJEDNO: ‘**APLIKACIJA**') ISKLJUČIVO POD USLOVOM DA PRIHVATITE I SLOŽITE SE SA SVIM USLOVIMA I ODREDBAMA OVOG SPORAZUMA. PREUZIMANJEM APLIKACIJE (‘**DATUM STUPANJA NA SNAGU**') POTVRĐUJETE DA STE PROČITALI OVAJ SPORAZUM, DA GA RAZUMETE I SLAŽETE SE DA VAS OBAVEZUJU NJEGOVI USLOVI I ODREDBE. AKO SE NE SLAŽETE SA OVIM USLOVIMA, EVNEZO NIJE SPREMAN I NE LICENCIRA VAM APLIKACIJU, TE NE SMETE PREUZIMATI NITI KORISTITI APLIKACIJU. AKO SE NE SLAŽETE SA OVIM USLOVIMA, MORATE PREKINUTI PROCES INSTALACIJE I NE SMETE KORISTITI APLIKACIJU NITI ZADRŽAVATI BILO KAKVE KOPIJE APLIKACIJE. SVAKO KORIŠĆENJE ILI POSED APLIKACIJE OD STRANE VAS PODLEŽE USLOVIMA I ODREDBAMA NAVEDENIM U OVOM SPORAZUMU.",
          "isBold": false
        },
        {
          "type": "sectionTitle",
          "text": "1. DODELA LICENCE"
        },
        {
          "type": "sectionText",
          "text": "1.1. __Licenca za Aplikaciju__. U skladu sa uslovima ovog Sporazuma, EVNEZO vam ovim dodeljuje ličnu, neekskluzivnu, neprenosivu, opozivu, ograničenu licencu za autorska prava, tokom trajanja ovog Sporazuma, za preuzimanje, instaliranje i korišćenje Aplikacije isključivo u mašinski čitljivom obliku (tj. objektnom kodu), samo za vašu ličnu, nekomercijalnu upotrebu."
        },
        {
          "type": "sectionText",
          "text": "1.2. __Ažuriranja Aplikacije__. Slažete se da Aplikacija s vremena na vreme može automatski preuzimati i instalirati ažuriranja, nadogradnje i dodatne funkcije (zajedno, ‘Ažuriranja') koje EVNEZO smatra razumnim, korisnim za vas i/ili razumno neophodnim. Prihvatate i slažete se da svaka obaveza koju EVNEZO može imati da podržava prethodnu verziju(e) može prestati nakon dostupnosti ažuriranja, nadogradnje i/ili implementacije dodatnih funkcija. Ovaj Sporazum će se primenjivati na sva Ažuriranja koja se ne distribuiraju sa posebnom licencom ili drugim sporazumom."
        },
        {
          "type": "sectionText",
          "text": "1.3. __Softver trećih strana__. Aplikacija može sadržati ili se povezivati sa određenim softverskim kodom i/ili materijalima, uključujući, bez ograničenja, komponente softvera otvorenog koda, koje su napisale ili poseduju treće strane (‘**Softver trećih strana**'). EVNEZO vam može pružiti obaveštenja i/ili informacije o atribuciji koje se odnose na Softver trećih strana, a te informacije mogu biti pružene u obliku posebnog dokumenta, digitalne datoteke, beleški o izdanju, veb stranice za podršku, softverskog koda ili druge odgovarajuće komunikacije (svaka ‘**Datoteka sa obaveštenjima**'). Osim ako je izričito zabranjeno licencom treće strane sadržanom u Datoteci sa obaveštenjima, uključujući, bez ograničenja, bilo koju licencu otvorenog koda koja je u njoj uključena, vaše korišćenje takvog Softvera trećih strana zajedno sa Aplikacijom podleže uslovima i odredbama ovog Sporazuma, a sadržaj takve Datoteke sa obaveštenjima pruža se isključivo radi ispunjavanja EVNEZO-jevih zahteva za atribuciju i/ili obaveštenja. Dalje prihvatate i slažete se da: (a) poštovanje svih zakona o autorskim pravima i licenci trećih strana uključenih u bilo koju Datoteku sa obaveštenjima je vaša odgovornost i obeštećujete EVNEZO za svako kršenje takvih uslova; (b) nećete uklanjati niti menjati bilo koju Datoteku sa obaveštenjima; (c) osim ako je to odobreno posebnim izričitim pismenim sporazumom, nikakve licence za (i) bilo koje patente, žigove, autorska prava ili drugu intelektualnu svojinu EVNEZO-ja ili bilo kog EVNEZO afilijacije, ili (ii) bilo koje patente, žigove, autorska prava ili drugu intelektualnu svojinu bilo kog sticaoca EVNEZO-ja, ili bilo koje afilijacije takvog sticaoca, nisu pružene bilo kojom Datotekom sa obaveštenjima; (d) Aplikacija, uključujući bilo koji njen deo, koja vam je pružena NIJE DOPRINOS bilo kom projektu otvorenog koda; i (e) u slučaju bilo kakvog sukoba između uslova i odredbi ovog Sporazuma i bilo koje licence treće strane uključene u Datoteku sa obaveštenjima, ovaj Sporazum će imati prednost, osim ako je drugačije izričito predviđeno u takvoj Datoteci sa obaveštenjima."
        },
        {
          "type": "sectionText",
          "text": "1.4. __Predlozi i poboljšanja__. EVNEZO s vremena na vreme može primati predloge, povratne informacije ili druge informacije od vas u vezi sa Aplikacijom. Svi predlozi, povratne informacije ili druga otkrića primljena od vas su i biće u potpunosti dobrovoljna sa vaše strane. EVNEZO će biti slobodan da koristi predloge, povratne informacije ili druge informacije primljene od vas bez ikakvih obaveza prema vama. Dajete EVNEZO-ju i EVNEZO afilijacijama neopozivo, neekskluzivno, besplatno, trajno, svetsko pravo i licencu za korišćenje, modifikovanje, objavljivanje, distribuciju, stvaranje izvedenih dela i podlicenciranje povratnih informacija, u bilo kom mediju sada poznatom ili kasnije razvijenom."
        },
        {
          "type": "sectionTitle",
          "text": "2. NEMA DRUGIH LICENCI ILI PRAVA INTELEKTUALNE SVOJINE"
        },
        {
          "type": "sectionText",
          "text": "Ni ovaj Sporazum, ni bilo koja Datoteka sa obaveštenjima, ni bilo koji postupak EVNEZO-ja ili EVNEZO afilijacije (kako je definisano u nastavku) u skladu sa ovim Sporazumom ili u vezi sa Aplikacijom (uključujući, bez ograničenja, pružanje Aplikacije od strane EVNEZO-ja ili EVNEZO afilijacije), neće vam pružiti nikakvu licencu niti bilo koja druga prava po bilo kojim patentima, žigovima, poslovnim tajnama, autorskim pravima ili bilo kojoj drugoj intelektualnoj svojini EVNEZO-ja ili bilo koje EVNEZO afilijacije, osim autorskih prava izričito navedenih u Odeljku 1.1 (Licenca za Aplikaciju) ovog Sporazuma. Razumete i slažete se da: (i) ni ovaj Sporazum, ni isporuka Aplikacije, ne daju nikakvo pravo na praksu, niti bilo koje drugo pravo uopšte, u vezi sa bilo kojim patentom EVNEZO-ja ili bilo koje EVNEZO afilijacije; i (ii) potreban je poseban ugovor o licenci od EVNEZO-ja ili EVNEZO afilijacija, u zavisnosti od slučaja, za korišćenje ili praksu bilo kog patenta EVNEZO-ja ili bilo koje EVNEZO afilijacije. Slažete se da nećete tvrditi ni u kom kontekstu da, kao rezultat pružanja ili korišćenja Aplikacije, bilo EVNEZO ili bilo koja EVNEZO afilijacija ima bilo kakvu obavezu da produži, ili da ste vi ili bilo koja druga strana stekli bilo kakvo pravo na, bilo koju licencu, bilo izričitu ili podrazumevanu, u vezi sa bilo kojim patentom EVNEZO-ja ili bilo koje EVNEZO afilijacije u bilo koju svrhu. Kako se ovde koristi, ‘**EVNEZO afilijacija**' znači bilo koji entitet koji kontroliše, koji je pod kontrolom ili je pod zajedničkom kontrolom sa EVNEZO-jem. Bilo koji entitet će se smatrati EVNEZO afilijacijom samo dok postoji kontrola. ‘**Kontrola**' znači (i) korisničko vlasništvo (bilo direktno ili indirektno) nad više od pedeset procenata (50%) glasačke moći entiteta ili (ii) u slučaju entiteta koji nema otvorene akcije ili hartije od vrednosti sa pravom glasa, većina (tj. više od pedeset procenata (50%)) vlasničkih udela u takvom entitetu je sada ili ubuduće u vlasništvu ili pod kontrolom drugog entiteta, bilo direktno ili indirektno. Izraz ‘**Pod kontrolom**' će imati značenje koje je korelativno sa prethodnim."
        },
        {
          "type": "sectionTitle",
          "text": "3. OGRANIČENJA"
        },
        {
          "type": "sectionText",
          "text": "3.1. __Ograničenja korišćenja__. Nećete pokušavati, svesno dozvoljavati niti podsticati druge da pokušaju da: (i) vrše obrnuti inženjering, obrnutu kompilaciju, rastavljanje, dekompilaciju ili prevođenje Aplikacije, ili na drugi način pokušaju da izvedu izvorni kod Aplikacije, u celini ili delimično; (ii) koriste bilo koju mehaničku, elektronsku ili drugu metodu za praćenje, dekompilaciju, rastavljanje ili dešifrovanje Aplikacije; (iii) koriste Aplikaciju u bilo koju svrhu koja je nezakonita ili može naneti štetu ugledu EVNEZO-ja ili EVNEZO afilijacije; (iv) prave bilo kakve kopije Aplikacije; (v) iznajmljuju, daju u zakup, pozajmljuju, reprodukuju, javno izvode, javno prikazuju ili stvaraju izvedena dela Aplikacije ili na osnovu nje, ili otkrivaju, pružaju ili na drugi način distribuiraju ili prenose, na bilo koji način, bilo kojoj trećoj strani Aplikaciju ili bilo koji njen deo; ili (vi) koriste Aplikaciju u bilo koju svrhu osim one koja je izričito dozvoljena u Odeljku 1.1 (Licenca za Aplikaciju) ovog Sporazuma. Pored toga, nećete uključivati, povezivati, distribuirati niti koristiti bilo koji softver ili kod treće strane u vezi sa Aplikacijom na način koji: (a) stvara, navodno stvara ili ima potencijal da stvori, obaveze u vezi sa Aplikacijom ili drugim EVNEZO softverom, uključujući bez ograničenja distribuciju ili otkrivanje bilo kog izvornog koda; ili (b) daje, navodno daje, ili ima potencijal da da bilo kojoj trećoj strani bilo kakva prava ili imunitete po bilo kojim pravima intelektualne svojine ili vlasničkim pravima EVNEZO-ja, uključujući bez ograničenja takva prava koja postoje u Aplikaciji ili se odnose na nju. Bez ograničavanja opštosti prethodnog, nećete se upuštati ni u kakav čin ili propust koji omogućava, uzrokuje ili olakšava bilo kakvo korišćenje ili distribuciju Aplikacije (ili bilo kog softvera treće strane) na način koji uzrokuje da bilo koji patenti, autorska prava ili druga prava intelektualne svojine u vlasništvu ili pod kontrolom EVNEZO-ja ili bilo koje EVNEZO afilijacije (ili za koje su EVNEZO ili bilo koje EVNEZO afilijacije dobile prava na licencu) postanu predmet bilo kakvog tereta ili uslova i odredbi bilo koje Licence otvorenog koda. Prava koja EVNEZO daje u Odeljku 1.1 (Licenca za Aplikaciju) izričito su uslovljena vašim potpunim poštovanjem prethodne rečenice. Kako se ovde koristi, ‘**Licenca otvorenog koda**' znači bilo koji sporazum koji zahteva, kao uslov korišćenja, modifikacije i/ili distribucije bilo kog softvera ili drugog softvera uključenog u, izvedenog iz ili distribuiranog sa takvim softverom (svaki, ‘**Delo**'), bilo šta od sledećeg: (a) stavljanje na raspolaganje izvornog koda, objektnog koda ili informacija o dizajnu u vezi sa Delom; (b) davanje bilo kakve dozvole ili drugog prava za stvaranje modifikacija ili izvedenih dela u vezi sa Delom; ili (c) davanje bilo kakvih besplatnih prava na licencu bilo kojoj strani po bilo kojim patentima ili drugim pravima intelektualne svojine u vezi sa Delom. Kao primer i bez ograničenja, Licenca otvorenog koda uključuje sledeće licence i/ili modele distribucije: (i) GNU Opšta javna licenca, (ii) GNU Manja opšta javna licenca, (iii) Mozilla javna licenca ili (iv) bilo koje druge licence otvorenog koda, besplatne Aplikacije ili zajednice (kao što su, bez ograničenja, one navedene na http://www.opensource.org/licenses/alphabetical)."
        },
        {
          "type": "sectionText",
          "text": "3.2. __Starosna ograničenja__. Aplikacija je dostupna za pojedince starije od 18 godina."
        },
        {
          "type": "sectionTitle",
          "text": "4. VLASNIŠTVO"
        },
        {
          "type": "sectionText",
          "text": "Bez obzira na bilo šta suprotno u ovom dokumentu, (i) EVNEZO će zadržati vlasništvo nad svim aspektima Aplikacije i svim povezanim informacijama pruženim ovde, uključujući, ali ne ograničavajući se na, sva prava, vlasništvo i interese u i na sva prava intelektualne svojine koja se odnose na njih; i (ii) EVNEZO će zadržati vlasništvo nad svim aspektima bilo kog i svih izvedenih dela (bez obzira na stvaraoca), uključujući, ali ne ograničavajući se na, sva prava, vlasništvo i interese u i na sva prava intelektualne svojine u takvim izvedenim delima. Pored toga, slažete se da ćete koristiti Aplikaciju i povezane informacije samo u svrhe predviđene ovim Sporazumom. Neovlašćeno korišćenje ili otkrivanje Aplikacije i/ili takvih informacija prouzrokovalo bi nepopravljivu štetu i značajnu povredu EVNEZO-ju, EVNEZO afilijacijama i/ili njegovim davaocima licenci, koju bi bilo teško utvrditi ili kvantifikovati; shodno tome, slažete se da će EVNEZO, EVNEZO afilijacije i/ili njegovi davaoci licenci imati pravo da dobiju sudsku zabranu ili drugu pravičnu meru radi sprovođenja uslova ovog Sporazuma, ne ograničavajući bilo koja druga prava ili pravne lekove."
        },
        {
          "type": "sectionTitle",
          "text": "5. TEHNIČKA PODRŠKA"
        },
        {
          "type": "sectionText",
          "text": "Prihvatate i slažete se da se Aplikacija pruža ‘KAKVA JESTE' i da EVNEZO nije u obavezi da pruži bilo kakav oblik tehničke podrške za Aplikaciju."
        },
        {
          "type": "sectionTitle",
          "text": "6. BEZ GARANCIJE"
        },
        {
          "type": "sectionText",
          "text": "IZRIČITO PRIHVATATE I SLAŽETE SE DA JE KORIŠĆENJE APLIKACIJE NA VAŠ ISKLJUČIVI RIZIK. APLIKACIJA I TEHNIČKA PODRŠKA, AKO POSTOJI, PRUŽAJU SE ‘KAKVE JESU' I BEZ IKAKVE GARANCIJE, BILO IZRIČITE ILI PODRAZUMEVANE. U MAKSIMALNOJ MERI DOZVOLJENOJ VAŽEĆIM ZAKONIMA, EVNEZO I NJEGOVI DAVAOCI LICENCI (ZA SVRHE ODELJAKA 6 (BEZ GARANCIJE), 7 (OGRANIČENJE ODGOVORNOSTI) I 8 (OBEŠTEĆENJE), EVNEZO I NJEGOVI DAVAOCI LICENCI ĆE SE ZAJEDNO NAZIVATI EVNEZO) IZRIČITO SE ODRIČU SVIH GARANCIJA, IZRIČITIH ILI PODRAZUMEVANIH, UKLJUČUJUĆI, ALI NE OGRANIČAVAJUĆI SE NA PODRAZUMEVANE GARANCIJE O PRODAJNOSTI, POGODNOSTI ZA ODREĐENU SVRHU I NEKRŠENJU PRAVA. EVNEZO NE GARANTUJE DA ĆE FUNKCIJE SADRŽANE U APLIKACIJI ZADOVOLJITI VAŠE ZAHTEVE, NITI DA ĆE RAD APLIKACIJE BITI NEPREKIDAN ILI BEZ GREŠAKA, NITI DA ĆE NEDOSTACI U APLIKACIJI BITI ISPRAVLJENI. DALJE, EVNEZO NE GARANTUJE NITI DAJE BILO KAKVE IZJAVE U VEZI SA KORIŠĆENJEM ILI REZULTATIMA KORIŠĆENJA APLIKACIJE U POGLEDU NJENE ISPRAVNOSTI, TAČNOSTI, POUZDANOSTI ILI NA DRUGI NAČIN. NIKAKVE USMENE ILI PISMENE INFORMACIJE ILI SAVETI DATI OD STRANE EVNEZO-JA ILI NJEGOVIH OVLAŠĆENIH PREDSTAVNIKA NEĆE STVORITI GARANCIJU NITI NA BILO KOJI NAČIN POVEĆATI OBIM BILO KAKVE GARANCIJE. NEKE JURISDIKCIJE NE DOZVOLJAVAJU ISKLJUČENJE PODRAZUMEVANIH GARANCIJA, TAKO DA SE GORNJE ISKLJUČENJE MOŽDA NEĆE PRIMENJIVATI ILI MOŽE BITI OGRANIČENO."
        },
        {
          "type": "sectionTitle",
          "text": "7. OGRANIČENJE ODGOVORNOSTI"
        },
        {
          "type": "sectionText",
          "text": "U MAKSIMALNOJ MERI DOZVOLJENOJ VAŽEĆIM ZAKONIMA, NI POD KOJIM OKOLNOSTIMA, UKLJUČUJUĆI BEZ OGRANIČENJA NEMAR, EVNEZO, EVNEZO AFILIJACIJE ILI NJIHOVI DIREKTORI, SLUŽBENICI, ZAPOSLENI ILI AGENTI NEĆE BITI ODGOVORNI ZA BILO KAKVE INDIREKTNE, SLUČAJNE, POSEBNE, KAZNENE ILI POSLEDIČNE ŠTETE (UKLJUČUJUĆI, ALI NE OGRANIČAVAJUĆI SE NA ŠTETE ZBOG GUBITKA POSLOVNOG PROFITA, PREKIDA POSLOVANJA, GUBITKA POSLOVNIH INFORMACIJA I SLIČNO) KOJE PROISTIČU IZ ILI U VEZI SA OVIM SPORAZUMOM ILI BILO KAKVIM PREUZIMANJEM, INSTALACIJOM ILI KORIŠĆENJEM, ILI NEMOGUĆNOŠĆU KORIŠĆENJA, APLIKACIJE, ČAK I AKO JE EVNEZO BIO OBAVEŠTEN O MOGUĆNOSTI TAKVIH ŠTETA. NEKE JURISDIKCIJE NE DOZVOLJAVAJU OGRANIČENJE ILI ISKLJUČENJE ODGOVORNOSTI ZA SLUČAJNE ILI POSLEDIČNE ŠTETE, TAKO DA SE GORNJE OGRANIČENJE ILI ISKLJUČENJE MOŽDA NEĆE PRIMENJIVATI ILI MOŽE BITI OGRANIČENO. EVNEZO NEMA OBAVEZU DA VAS BRANI ILI OBEŠTETI PO OVOM SPORAZUMU. NI U KOM SLUČAJU UKUPNA AGREGATNA ODGOVORNOST EVNEZO-JA I/ILI NJEGOVIH AFILIJACIJA PREMA VAMA ZA BILO KAKVE I SVE ŠTETE, GUBITKE, POTRAŽIVANJA I UZROKE TUŽBE (BILO U UGOVORU, DELIKTU, UKLJUČUJUĆI NEMAR, OBEŠTEĆENJE ILI NA DRUGI NAČIN) NEĆE PREMAŠITI PEDESET AMERIČKIH DOLARA (50 USD)."
        },
        {
          "type": "sectionTitle",
          "text": "8. OBEŠTEĆENJE"
        },
        {
          "type": "sectionText",
          "text": "Slažete se da ćete braniti, obeštetiti i smatrati EVNEZO i EVNEZO afilijacije, i njihove odgovarajuće službenike, direktore, zaposlene, agente, naslednike i ovlašćene zastupnike bezopasnim od i protiv bilo kakvih i svih potraživanja, gubitaka, šteta, presuda, troškova, odgovornosti i izdataka (uključujući advokatske troškove) koji proističu iz ili su povezani sa vašim korišćenjem, zloupotrebom ili radom Aplikacije u najvećoj meri dozvoljenoj zakonom."
        },
        {
          "type": "sectionTitle",
          "text": "9. TRAJANJE I RASKID"
        },
        {
          "type": "sectionText",
          "text": "Ovaj Sporazum stupa na snagu nakon vašeg prihvatanja i traje do raskida. Možete raskinuti Sporazum u bilo kom trenutku brisanjem i uništavanjem svih kopija Aplikacije i svih povezanih informacija u vašem posedu ili kontroli. Ovaj Sporazum se raskida odmah i automatski, sa ili bez obaveštenja, ako ne poštujete bilo koju odredbu ovog Sporazuma. Pored toga, EVNEZO može u bilo kom trenutku raskinuti ovaj Sporazum, bez razloga, obaveštenjem vama ili objavljivanjem obaveštenja na sajtu za preuzimanje Aplikacije ili uklanjanjem mogućnosti preuzimanja Aplikacije. Nakon raskida morate izbrisati ili uništiti sve kopije Aplikacije u vašem posedu, a licenca koja vam je data ovim Sporazumom će prestati. Odeljci 2 do 12 ovog Sporazuma će preživeti raskid ovog Sporazuma. U slučaju da se bilo koja ograničenja, uslovi, limitacije ili isključenja navedena u Odeljku 3 (Ograničenja) ovog Sporazuma proglase nevažećim ili neprimenljivim, prava data u Odeljku 1 (Dodela licence) biće ništavna, nevažeća i neefikasna od Datuma stupanja na snagu, a EVNEZO će takođe imati pravo da raskine ovaj Sporazum odmah, i sa retroaktivnim dejstvom na Datum stupanja na snagu."
        },
        {
          "type": "sectionTitle",
          "text": "10. USKLAĐENOST SA IZVOZOM"
        },
        {
          "type": "sectionText",
          "text": "Prihvatate da Aplikacija dobijena od EVNEZO-ja može biti predmet američkih zakona, naloga i propisa o kontroli izvoza i ekonomskim sankcijama, uključujući bez ograničenja Propise o administraciji izvoza (‘**EAR**') 15 CFR delovi 730-774, i Propise o kontroli strane imovine, 31 CFR delovi 500-599, kao i slične zakone i propise drugih primenljivih jurisdikcija (zajedno, ‘**Zakoni o izvozu i sankcijama**'). U vezi sa izvršavanjem svojih obaveza po ovom Sporazumu, slažete se da ćete (i) poštovati sve Zakone o izvozu i sankcijama, uključujući dobijanje svih potrebnih američkih ili drugih licenci, ovlašćenja ili odobrenja; i (ii) nećete se upuštati ni u kakvu aktivnost koja bi razumno mogla prouzrokovati da EVNEZO prekrši bilo koje Zakone o izvozu i sankcijama. Slažete se da nećete direktno ili indirektno izvoziti, ponovo izvoziti, prenositi ili puštati (zajedno, ‘**Izvoz**') bilo koju Aplikaciju (bilo da je ugrađena u drugi predmet ili ne) ili bilo koji njen direktni proizvod, u bilo koju zemlju ili teritoriju, njenu vladu, bilo koji entitet koji se nalazi u ili je organizovan po zakonima takve zemlje ili teritorije, ili bilo kog pojedinca koji se nalazi ili boravi u takvoj zemlji ili teritoriji, ako, u vreme Izvoza, vlada SAD održava sveobuhvatne ekonomske sankcije ili embargo u odnosu na takvu zemlju ili teritoriju (‘**Zemlja pod embargom**'), bez prethodnog vladinog ovlašćenja. Vlada SAD trenutno održava sveobuhvatne ekonomske sankcije ili embargo protiv Kube, Irana, Severne Koreje, Sirije, i regiona Krima i drugih regiona Ukrajine pod kontrolom Ruske Federacije. Vlada SAD je takođe nametnula opsežne kontrole izvoza i ekonomske sankcije, između ostalog, Belorusiji, Ruskoj Federaciji i Venecueli. Dalje se slažete da nećete direktno ili indirektno koristiti bilo koju Aplikaciju u, ili izvoziti bilo koju Aplikaciju za, krajnje upotrebe ili krajnje korisnike koji bi prekršili kontrole iz Dela 744 EAR-a, bez prethodnog ovlašćenja vlade SAD, uključujući one koje se odnose na zabranjenu tehnologiju projektila ili bespilotnih letelica (‘**UAV**'); zabranjene aktivnosti u vezi sa nuklearnim, hemijskim ili biološkim oružjem; zabranjene krajnje upotrebe u proizvodnji superračunara i poluprovodnika; ili za bilo koju zabranjenu vojnu krajnju upotrebu ili krajnjeg korisnika. Garantujete da niste: (i) navedeni na listi zabranjenih ili ograničenih strana koju je objavila vlada SAD, uključujući ali ne ograničavajući se na listu ‘Posebno određenih državljana i blokiranih lica' Ministarstva finansija SAD i ‘Konsolidovanu listu sankcija', i Listu entiteta, Listu neproverenih lica i Listu odbijenih lica Ministarstva trgovine SAD, ili bilo koju sličnu listu koju održava Ujedinjeno Kraljevstvo, Evropska unija ili njene države članice, ili drugi primenljivi lokalni organ; (ii) locirani, organizovani ili sa prebivalištem u Zemlji pod embargom; (iii) u vlasništvu (50% ili više u zbiru) ili pod kontrolom, direktno ili indirektno, lica ili entiteta opisanog u tačkama (i) ili (ii); ili (iv) na drugi način meta američkih sankcija (zajedno, ‘**Ograničene strane**'). Nećete izvoziti bilo koju Aplikaciju bilo kojoj Ograničenoj strani bez prethodnog ovlašćenja vlade SAD, u meri u kojoj to zahteva propis. Ako ste lice ili entitet lociran u Belorusiji, Kambodži, Narodnoj Republici Kini, Ruskoj Federaciji, Venecueli ili Mjanmaru, potvrđujete da niste ‘vojni krajnji korisnik' kako je taj termin definisan u odeljku 744.21 EAR-a. Prihvatate da su prethodne potvrde uslovi za vaš pristup Aplikaciji."
        },
        {
          "type": "sectionTitle",
          "text": "11. VLADINI KRAJNJI KORISNICI"
        },
        {
          "type": "sectionText",
          "text": "Ako delujete u ime agencije ili instrumenta vlade SAD, Aplikacija je ‘komercijalni računarski softver' i ‘komercijalna računarska softverska dokumentacija' razvijena isključivo o privatnom trošku od strane EVNEZO-ja. U skladu sa FAR 12.212 ili DFARS 227 7202 i njihovim naslednicima, kako je primenljivo, korišćenje, reprodukcija i otkrivanje Aplikacije regulisani su uslovima ovog Sporazuma."
        },
        {
          "type": "sectionTitle",
          "text": "12. OPŠTE ODREDBE"
        },
        {
          "type": "sectionText",
          "text": "Izričito se podrazumeva da je ovaj Sporazum neekskluzivan za obe strane. Osim ako je drugačije izričito dogovoreno, ovaj Sporazum ne daje nijednoj strani nikakve isključive privilegije ili prava. Nije vam dozvoljeno da prenosite ili dodeljujete ovaj Sporazum ili bilo koja od prava, dužnosti ili obaveza po njemu, međutim, EVNEZO može dodeliti ceo ili deo ovog Sporazuma bez obaveštenja. Ovaj Sporazum se reguliše i tumači u skladu sa zakonima države Kalifornije, ne uzimajući u obzir njene odredbe o sukobu zakona. Konvencija Ujedinjenih nacija o ugovorima o međunarodnoj prodaji robe izričito se odbacuje i neće se primenjivati. Svaki zahtev koji proističe iz ili je u vezi sa ovim Sporazumom mora se podneti isključivo saveznom ili državnom sudu koji se nalazi u okrugu San Dijego, Kalifornija, a vi pristajete na nadležnost i mesto održavanja takvih sudova. Ako se bilo koja odredba ovog Sporazuma proglasi nevažećom, to neće uticati na validnost preostalih odredbi ovog Sporazuma. Ovaj Sporazum predstavlja celokupan i isključiv sporazum između EVNEZO-ja i vas u vezi sa Aplikacijom i zamenjuje sve prethodne sporazume (bilo pismene ili usmene) i druge komunikacije između EVNEZO-ja i vas u vezi sa Aplikacijom. Ovaj Sporazum se može izmeniti u bilo kom trenutku uz obostranu saglasnost strana. Osim u meri u kojoj je EVNEZO izričito sprečen važećim zakonom, EVNEZO dalje zadržava pravo da vrši izmene ovog Sporazuma na prospektivnoj osnovi, bilo da odražava promene u ili zahtevane zakonom (uključujući bez ograničenja promene radi obezbeđivanja primenljivosti ovog Sporazuma) ili promene u poslovnoj praksi, objavljivanjem obaveštenja o promeni na sajtu za preuzimanje Aplikacije, a vi biste trebali redovno pregledati taj sajt radi promena. Ako nastavite da koristite Aplikaciju više od šezdeset (60) dana nakon što je obaveštenje o promeni dato, smatraće se da ste prihvatili tu promenu."
        },
        {
          "type": "sectionTitle",
          "text": "13. PRIVATNOST I KORIŠĆENJE VEŠTAČKE INTELIGENCIJE"
        },
        {
          "type": "sectionText",
          "text": "Da bi vam omogućio rad i pružanje Aplikacije, EVNEZO i/ili EVNEZO afilijacije mogu prikupljati i obrađivati određene informacije (uključujući lične podatke) o vama. Praksa EVNEZO-ja (i EVNEZO afilijacija) u vezi sa takvim informacijama opisana je u politici privatnosti dostupnoj na www.vendor.example/privacy (‘**Politika privatnosti**'). Uz vašu saglasnost, Aplikacija prikuplja sledeće korisničke podatke: (i) vaše podatke (uključujući ime, e-poštu, kompaniju, zemlju, region) tokom registracije korisnika kako bi ih EVNEZO koristio za marketinške aktivnosti; (ii) agregiranu listu instaliranog softvera na vašem računaru nakon pokretanja desktop uslužnog programa za procenu kompatibilnosti; i (iii) vaš unos o aplikacijama za koje biste želeli da budu kompatibilne kako biste pomogli razvojnim naporima EVNEZO-ja. Možete izabrati da izbrišete podatke o svom nalogu kako biste razdvojili sve lično prepoznatljive informacije odabirom opcije za brisanje naloga u okviru podešavanja. Podaci će se čuvati do ranijeg od (a) prestanka korišćenja Aplikacije ili (b) brisanja vašeg naloga. Prihvatanjem ovog Sporazuma, potvrđujete da vam je data prilika da u potpunosti pročitate Politiku privatnosti i budete informisani o tome kako EVNEZO može prikupljati i obrađivati vaše informacije. Vaše informacije prikupljene putem Aplikacije mogu se čuvati i obrađivati u Sjedinjenim Državama ili bilo kojoj drugoj zemlji u kojoj EVNEZO ili EVNEZO afilijacije ili agenti održavaju objekte. Za dodatne informacije, molimo vas da pogledate Politiku privatnosti. Sve preporuke za softverske aplikacije koje vam se pružaju generišu se uz pomoć veštačke inteligencije. Podržane su informacijama od EVNEZO-ja. Generativna veštačka inteligencija je u fazi razvoja i kvalitet informacija može varirati. Za dodatne informacije o smernicama za funkcije veštačke inteligencije EVNEZO-ja, posetite: https://www.vendor.example/site/ai-feature-user-guidelines."
        }
      ]
    }
    """;

    /// <summary>
    /// The method accepts only a bare two-letter name for the Serbian text. "sr", "SR" and "Sr" all
    /// select TermsOfUseSr. A region- or script-qualified name such as "sr-RS" or "sr-Latn" does
    /// not equal "sr" after lowercasing, so it falls through to English, and so do an empty string
    /// and every other culture. A null argument is not checked, and calling ToLower on it throws
    /// NullReferenceException before any comparison runs. Callers that hold a CultureInfo should
    /// therefore pass its two-letter or neutral name, not its full name, if they want the Serbian
    /// document.
    /// </summary>
    public static string GetTermsOfUseForCulture(string cultureName)
    {
        // ToLower() uses the current culture's casing rules, and == then compares the lowered
        // string with "sr" by exact characters. Example: "SR" lowercases to "sr", equals the
        // literal, and TermsOfUseSr is returned. "sr-RS" lowercases to "sr-rs", fails the
        // comparison, and TermsOfUseEn is returned. The English constant is the fallback for every
        // non-matching value, so this method never returns null for a non-null argument.
        return cultureName.ToLower() == "sr" ? TermsOfUseSr : TermsOfUseEn;
    }
}
