/*
 * Seeds tblVATTaxRulesAct with a fixed catalogue of tax-law references: numbered rules, act
 * sections, trade circulars, notifications and schedules, each row tagged by its cType. The one
 * method reads the current row count and, only when it is not the expected total, empties the
 * table and writes every row again from literal insert statements in the order they appear. Each
 * value is spelled inside the SQL text, so the data and its quoting live entirely in these
 * strings. The groups reuse overlapping nID ranges, so code that reads the table has to filter on
 * cType, and for circulars also on cYear, before nID narrows the choice.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ADODB;
using ADOX;

namespace ValraNex
{
    internal partial class clsDataBase
    {


        #region RULES

       


        /// <summary>
        /// Reloads tblVATTaxRulesAct with a fixed reference list: 90 rules, 98 act sections, trade
        /// circulars, notifications and five schedules, told apart by cType ('Rule', 'Act',
        /// 'Circulars', 'Notif', 'SCH'). The table is either left as it is or emptied and refilled
        /// in full; rows are never patched one at a time.
        /// </summary>
        private void FillRulesAct()
        {
            // The row count comes back as text and is compared with the string "530", so any other
            // result, including "0" for an empty table, causes a full reload. Whenever an insert
            // below is added or removed, this literal must change to match. If it doesn't, the
            // count never equals it and every call deletes and rewrites the whole table. A load
            // that stops partway also leaves a count other than 530, so the next call starts again
            // from an empty table.
            if(ob.ExecuteResult("select count(*) from tblVATTaxRulesAct") != "530")
            {
            // Clearing first keeps a reload from stacking a second copy on top of the old rows. It
            // also removes any row put into this table by other code, because this method treats
            // the table as wholly its own.
            ob.exeSQLQuery("Delete *  from tblVATTaxRulesAct");
            //RULES 
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(1,'1','1','Short title','Rule')");
            // Rule rows set only five columns, so cDate and cYear hold whatever the table supplies
            // for a missing value. In every row of this method, nID, cFileName and (for rules and
            // act sections) cNo carry the same number, with cFileName as its text form. cDesc is
            // stored exactly as written, trailing marks such as ',--' or '.-' included, so any
            // match on cDesc has to use the full text.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(2,'2','2','Definitions,--','Rule')");
            // Rule rows run from nID 1 to 90 in order with no gap, so for cType 'Rule' the largest
            // nID equals the row count. That equality holds only for the rule and act groups.
            // Circular nIDs restart with each year and notification nIDs skip values, so code that
            // derives a count or a next number from max(nID) works only in those two groups.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(3,'3','3','Goods returned and deposits refunded','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(4,'4','4','Application regarding jurisdiction','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(5,'5','5','Subordination of officers','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(6,'6','6','Qualifications of members of Tribunal and term of office','Rule')");
            // The quotes close after a space, so this stored description is one character longer
            // than it looks. An exact comparison against the phrase without that space does not
            // match unless one side is trimmed. Act nID 12 also speaks of a vexatious order, but
            // no column ties this rule to that section.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(7,'7','7','Application regarding vexatious order ','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(8,'8','8','Application for registration of dealers liable to tax under the act','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(9,'9','9','Grant of certificate of registration','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(10,'10','10','Exhibition of certificate of registration','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(11,'11','11','Cancellation of certificate of registration','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(12,'12','12','Additional copies of certificate of registration','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(13,'13','13','Production of certificate of registration, etc.','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(14,'14','14','Application for certified copy of extract from the list of registered dealers','Rule')");
            // The description names section 18, and the act group below has an nID 18 row about
            // changes in business. That link exists only in the words of cDesc. No column stores a
            // section number, so joining a rule to the section it cites means reading the number
            // out of the text.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(15,'15','15','Information under section 18 and changes in forms of certificate of registration','Rule')");
            // Rule 16 cites section 19, not section 16, so rule numbers and section numbers run
            // independently. Under cType 'Act', nID 16 is 'Registration' and nID 19 is the section
            // named here. Taking nID 16 from both groups gives two unrelated subjects.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(16,'16','16','Declaration Under Section 19','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(17,'17','17','Submission of returns','Rule')");
            // The phrase 'Package Scheme of Incentives' appears word for word in act nID 92 as
            // well, so a substring search for it returns one rule row and one act row.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(18,'18','18','Special provision for first and last return in certain cases and for dealers under the Package Scheme of Incentives','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(19,'19','19','Separate Return.-','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(20,'20','20','Complete and self-consistent return','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(21,'21','21','Form of Notice for Assessment','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(22,'22','22','Form of application for direction','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(23,'23','23','Form of order of assessment','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(24,'24','24','Application for cancellation of assessment order','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(25,'25','25','Order imposing Penalty or interest.','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(26,'26','26','Supply of copy of order of assessment','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(27,'27','27','Form of notice for rectification','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(28,'28','28','Application for rectification','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(29,'29','29','Stay order','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(30,'30','30','Form of notice for review','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(31,'31','31','Submission of appeals','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(32,'32','32','Application For Stay','Rule')");
            // This description also appears on rule 29, so cDesc is not unique within a cType and
            // cannot stand in for nID.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(33,'33','33','Stay order','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(34,'34','34','Application for disposal of appeal','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(35,'35','35','Summary rejection','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(36,'36','36','Hearing','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(37,'37','37','Supply of copy of order to the appellant and to the officer concerned','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(38,'38','38','Award of costs by Tribunal','Rule')");
            // Act nID 29 is 'Imposition of penalty in certain instances', the section whose
            // sub-section this rule cites. The description ends in '. -' with a space, where other
            // rows end in '.-' or '-', so code that strips trailing marks for display has to
            // handle each shape.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(39,'39','39','Notices for the purposes of sub-section (10) of section 29. -','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(40,'40','40','Tax Deduction At Source','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(41,'41','41','Time for payment','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(42,'42','42','Application for tax clearance certificate','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(43,'43','43','Certificate of tax clearance','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(44,'44','44','Certificate of tax dues','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(45,'45','45','Method of payment','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(46,'46','46','Notice for payment of tax not paid according to return','Rule')");
            // From here through rule 50, each description cites a sub-section of one act section:
            // 32, 33, 35 and 45. Each of those numbers is an nID under cType 'Act' (payment of
            // tax, special mode of recovery, provisional attachment, agents liable to tax). The
            // references therefore resolve by number within that group, though only through the
            // text.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(47,'47','47','Form of intimation and application for the purposes of sub-section (6) of section 32.-','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(48,'48','48','Form of notice for the purposes of sub-section (1) of section 33','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(49,'49','49','Form of Application for the purposes of sub-section (5) of section 35','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(50,'50','50','Form of certificates and declaration for the purposes of sub-section (4) of section 45','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(51,'51','51','Claim and grant of set-off in respect of purchases held in stock in the appointed day','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(52,'52','52','Claim and grant of set-off in respect of purchases made in the periods commencing on or after the appointed day','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(53,'53','53','Reduction in set-off-','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(54,'54','54','Non-admissibility of set-off','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(55,'55','55','Condition for grant of set-off or refund and adjustment of drawback, set-off in certain circumstances','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(56,'56','56','Reimbursement in respect of declared goods purchased on or after the appointed day','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(57,'57','57','Reduction of sale price for levy of tax','Rule')");
            // This is the longest rule description, and it carries parentheses inside the quoted
            // text. Parentheses and commas within single quotes are plain data to the SQL parser;
            // only a single quote would end the literal early. The cDesc column must hold text of
            // this length, and some circular and notification rows further down are longer still.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(58,'58','58','Determination of sale price and of purchase price in respect of Sale by transfer of property in Goods (whether as good or in some other form) involved in the execution of a works contract','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(59,'59','59','Determination of taxable turnover of sales of residential hotels charging a composite sum for lodging and boarding','Rule')");
            // Act nID 51 reads 'Grant of refunds.', which is close to this rule's text but differs
            // in plural, letter case and the trailing '.-'. The two never match exactly. A
            // case-insensitive search for the word returns both rows, along with many circulars.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(60,'60','60','Grant of Refund.-','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(61,'61','61','Bank Guarantee','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(62,'62','62','Order sanctioning interest on delayed refunds','Rule')");
            // The section named here is act nID 55, 'Advance Ruling'. Like every act row, it holds
            // its own number only in nID and cNo, never in cDesc. A text search for 'Section 55'
            // therefore finds this rule but not the section it points to.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(63,'63','63','Application under Section 55','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(64,'64','64','Application for determination of disputed questions, summary rejection, etc.','Rule')");
            // Section 61 is cited here and also by the 'A' circular at nID 27 of a later year
            // group, whose text writes 'section 61' in lower case. Whether one search finds both
            // rows depends on how the database compares letter case. Rule 66 deals with the audit
            // report too but names no section, so a section-based link covers only one of the two
            // rules.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(65,'65','65','The report of Audit under Section 61','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(66,'66','66','Submission of audit report','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(67,'67','67','Notice under Section 63','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(68,'68','68','Preservation of books of accounts, registers, etc.','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(69,'69','69','Retention of books of accounts, registers and documents seized','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(70,'70','70','Form of notice for production of documents etc.','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(71,'71','71','Notice of inspection','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(72,'72','72','Intimation accepting composition money','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(73,'73','73','Fees','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(74,'74','74','Qualifications of a sales tax practitioner.','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(75,'75','75','Form of authority under Section 82','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(76,'76','76','Authority of agent to continue','Rule')");
            // Three groups touch this subject: this rule, act nID 86 on tax invoices, and the
            // first-year circular at nID 11, whose text cites section 86(5). Nothing but wording
            // connects them. The circular's citation gives the section number, while this rule's
            // text gives none.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(77,'77','77','Particulars to be specified in a tax invoice, bill or cash memorandum','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(78,'78','78','Calculation of cumulative quantum of benefits','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(79,'79','79','Refund of tax to eligible units','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(80,'80','80','Raw materials and manufacture','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(81,'81','81','Conditions for permission to defer payment of amount of taxes due as per the return for a specified period being incentives to certain eligible industrial units','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(82,'82','82','Appraisal of annual production capacity','Rule')");
            // 'Grant of certificate of entitlement' is also the full cDesc of act nID 89, so one
            // description appears under two cType values. A lookup keyed on cDesc without cType,
            // such as picking a row by the text shown in a list, can return the act row when the
            // rule was meant.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(83,'83','83','Grant of certificate of entitlement','Rule')");
            // The section named here is act nID 94, 'Deemed payment'. The words 'sub-section (2)'
            // are part of the text only and have no row of their own, since the table holds one
            // row per section.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(84,'84','84','Manner of determination of net present value for the purposes of sub-section (2) of Section 94','Rule')");
            // The nested parentheses in '42(1)(a)' are literal text inside the quotes. Act nID 42
            // is 'Composition of tax', so this rule's citation resolves to that row by its leading
            // number alone.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(85,'85','85','Business for the purpose of Section 42(1)(a)','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(86,'86','86','Certified copies of documents and orders','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(87,'87','87','Orders and notices','Rule')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(88,'88','88','Rates of interest','Rule')");
            // The citation '96(1)(e)(ii)' resolves to act nID 96, 'Savings'. A parser that reads
            // the digits up to the first parenthesis gets 96. Collecting every digit in the
            // citation instead would give 961, which is not a section row.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(89,'89','89','Authorities and filing of return for the purpose of section 96(1)(e)(ii)','Rule')");
            // The last rule is number 90. Act sections that follow start again at 1.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(90,'90','90','Penalty','Rule')");

            
            //ACT
            
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(1,'1','1','Short title, extent and commencement','Act')");
            // Act sections reuse nID and cFileName 1 onward, so every value from 1 to 90 now
            // exists under both 'Rule' and 'Act'. A lookup by nID or cFileName must also filter on
            // cType to get a single kind of document.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(2,'2','2','Definitions','Act')");
            // Act rows fill nID 1 to 98 with no gaps, so for cType 'Act' both the count and the
            // largest nID are 98. Like the rules, their cNo holds only the bare number as text.
            // Circular, notification and schedule rows put words and references in cNo instead.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(3,'3','3','Incidence of Tax','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(4,'4','4','Taxes Payable','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(5,'5','5','Tax not leviable on certain goods','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(6,'6','6','Levy of sales tax on the goods specified in the Schedules','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(7,'7','7','Rate of tax on packing materials','Act')");
            // The first-year circular at nID 28 cites sub-sections 8(3) and 8(5) of this section.
            // Section numbers quoted in circular text point into the nID values of this group, but
            // as with rules, the link has to be read from the wording.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(8,'8','8','Certain sales and purchases and not to be liable to tax','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(9,'9','9','Amendment of Schedule','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(10,'10','10','Sales Tax Authorities','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(11,'11','11','Tribunal','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(12,'12','12','Action against any authority for vexatious order or willful under assessment, etc.','Act')");
            // This description names section 10, which is the act row with nID 10, 'Sales Tax
            // Authorities'. References from one act row to another use the same numbering, so they
            // resolve within cType 'Act' without any offset.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(13,'13','13','Persons appointed under section 10 and members of Tribunal to be public servants','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(14,'14','14','Powers of Tribunal and Commissioner','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(15,'15','15','Indemnity','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(16,'16','16','Registration','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(17,'17','17','Fresh Registration','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(18,'18','18','Information to be furnished regarding changes in business, etc.','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(19,'19','19','Dealer to declare the name of manager of business and permanent account number','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(20,'20','20','Returns and self-assessment','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(21,'21','21','No notice for assessment in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(22,'22','22','Audit','Act')");
            // Notification nID 114 names sections 21 and 23 in its cDesc, and the circular whose
            // cNo starts '21T' cites 23(11). Both refer back to this row only through a number
            // written in free text. Rule 24, on cancelling an assessment order, touches the same
            // subject without citing any section.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(23,'23','23','Assessment','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(24,'24','24','Rectification of mistakes','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(25,'25','25','Review','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(26,'26','26','Appeals','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(27,'27','27','Appeal to High Court','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(28,'28','28','Classification of Turnover','Act')");
            // Circulars of two consecutive year groups cite this section as 29(8), one writing
            // 'u/s 29(8)' and the other 'under section 29(8)'. A text search for the citation has
            // to allow both spellings, and neither contains this row's own cDesc wording.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(29,'29','29','Imposition of penalty in certain instances','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(30,'30','30','Interest payable by a dealer or person','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(31,'31','31','Deduction of tax at source','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(32,'32','32','Payment of tax, etc.','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(33,'33','33','Special mode of recovery','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(34,'34','34','Special powers of Sales Tax authorities for recovery of tax as arrears of land revenue','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(35,'35','35','Provisional attachment to protect revenue in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(36,'36','36','Continuation and validation of certain recovery proceedings','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(37,'37','37','Liability under this Act to be the first charge','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(38,'38','38','Transfer to defraud revenue void','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(39,'39','39','Rounding of tax, etc.','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(40,'40','40','Adjustment of any payment','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(41,'41','41','Exemption and refund','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(42,'42','42','Composition of tax','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(43,'43','43','Applicability of all the provisions of this Act or any earlier law to person liable to pay tax under this Act','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(44,'44','44','Special provision regarding liability to pay tax in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(45,'45','45','Certain agents liable to tax for sales on behalf of principal','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(46,'46','46','Liability of firms and partners','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(47,'47','47','Amalgamation or demerger of Companies','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(48,'48','48','Set-off, refund, etc.','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(49,'49','49','Refund of tax on declared goods sold in the course of inter-State trade or commerce','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(50,'50','50','Refund of excess payment','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(51,'51','51','Grant of refunds.','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(52,'52','52','Interest on amount of Refund','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(53,'53','53','Interest on delayed refund','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(54,'54','54','Power to withhold refund in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(55,'55','55','Advance Ruling','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(56,'56','56','Determination of disputed questions','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(57,'57','57','Agreement to defeat the intention and application of the Act to be void','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(58,'58','58','Special provisions for statutory orders pertaining to a period shorter or longer than a year','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(59,'59','59','Power to transfer proceedings','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(60,'60','60','Prohibition against collection of amounts by way of tax or in lieu of tax in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(61,'61','61','Accounts to be a audited in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(62,'62','62','Assessment proceedings etc., not to be invalid on certain grounds','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(63,'63','63','Accounts','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(64,'64','64','Production and inspection of accounts and documents and search of premises','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(65,'65','65','Cross-checking of transactions','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(66,'66','66','Survey','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(67,'67','67','Establishment of check-post and barriers','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(68,'68','68','Transit of goods by road through the State and issue of transit pass','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(69,'69','69','Automation','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(70,'70','70','Power to collect statistics','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(71,'71','71','Disclosure of information by a public servant','Act')");
            // The section named here, 70, is the row two above, 'Power to collect statistics'.
            // Both act-to-act citations in this group point to a lower nID: nID 13 to nID 10, and
            // this row to nID 70.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(72,'72','72','Disclosure of information required under Section 70 and failure to furnish information or return under that Section','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(73,'73','73','Publication and disclosure of information respecting dealers and other persons in public interest','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(74,'74','74','Offences and penalty','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(75,'75','75','Offences by Business entity','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(76,'76','76','Cognizance of offences','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(77,'77','77','Investigation of Offences','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(78,'78','78','Compounding of offences','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(79,'79','79','Fee on appeal and certain other applications','Act')");
            // The numbers 4 and 12 here belong to the Limitation Act, a different statute, not to
            // rows of this table. A parser that turned every section number in cDesc into a link
            // to the same nID would send this row to act nID 4 'Taxes Payable' and to nID 12 on
            // action against an authority.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(80,'80','80','Application of Sections 4 and 12 of Limitation Act','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(81,'81','81','Extension of period of limitation in certain cases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(82,'82','82','Appearance before any authority in proceeding','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(83,'83','83','Power to make rules','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(84,'84','84','Declaration of Stock of goods held on the appointed day','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(85,'85','85','Bar to certain proceedings','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(86,'86','86','Tax Invoice and Memorandum of sales or purchases','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(87,'87','87','On and after specifying dates certain prescribed forms to be obtained from prescribed authority','Act')");
            // From here to nID 94 the act descriptions deal with certificates of entitlement and
            // incentives. Rule rows 78 to 84 use the same vocabulary (benefits, eligible units,
            // certificate of entitlement). Apart from rule 84's citation of section 94, the
            // pairing between these rules and sections is not written anywhere.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(88,'88','88','Definitions under Chapter XIV','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(89,'89','89','Grant of certificate of entitlement','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(90,'90','90','Cancellation of certificate of entitlement','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(91,'91','91','Change in the nature of incentives','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(92,'92','92','Annual ceiling on benefits to be availed of under Package Scheme of Incentives','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(93,'93','93','Proportionate incentives to an Eligible Unit in certain contingencies','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(94,'94','94','Deemed payment','Act')");
            // Only some act descriptions end with a full stop, this one and nID 51 among them, and
            // several end in 'etc.'. Display code that wants one style must add or remove the mark
            // itself, and an exact match must include it.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(95,'95','95','Repeals.','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(96,'96','96','Savings','Act')");
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(97,'97','97','Construction of References in any repealed law to officers, authorities etc.','Act')");
            // The last act section is number 98, so act numbers 91 to 98 have no matching rule
            // row.
            ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType)values(98,'98','98','Removal of difficulties','Act')");
            
                        
//CIRCULARS
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(1,'1','1 T of 2008','Procedure for Issuance of Statutory Forms under Central Sales Tax Act, 1956','Circulars','25/01/2008','2008')");
// Circular rows also fill cDate and cYear. cDate is text written day first (dd/mm/yyyy), and cYear
// is the year as text. Within the first two years, nID keeps counting while the number in cNo
// restarts with each year. For example, nID 43 holds '1 T' of the second year, so nID and the
// circular number differ by 42 from that row on.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(2,'2','2 T of 2008','Submission of Audit Report in Form 704 for the year 2005-06','Circulars','29/01/2008','2008')");
// Throughout this first year, cNo reads the number, a space, 'T of', a space and the year, so the
// circular number is the text before ' T'. Later year groups drop spaces, change the wording or
// bury the number inside a longer reference, so that split works for this stretch only.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(3,'3','3 T of 2008','Filing of correct and complete returns and furnishing copies of the returns to the Sales tax authorities','Circulars','06/02/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(4,'4','4 T of 2008','Grant of Certificate for TDS','Circulars','26/02/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(5,'5','5 T of 2008','Furnishing of copies of challans/returns to the Sales Tax Authorities','Circulars','28/02/2008','2008')");
// The space before the year value lies outside the quotes, so it is SQL whitespace and is not
// stored.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(6,'6','6 T of 2008','Grant of Refunds - Bank Guarantee','Circulars','01/03/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(7,'7','7 T of 2008','Failure to file the returns. Consequential Actions.','Circulars','05/03/2008','2008')");
// One cDesc can list several numbered subjects in a single string. It is display text, not a list
// to split.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(8,'8','8 T of 2008','(1) Amendment to VAT rule for return/Electronic filing of returns under Rule 17 of Maharashtra Value Added Tax Rules, 2005. (2)  Notification for mandatory filing of e-returns for certain dealers','Circulars','19/03/2008','2008')");
// Sorting circular rows by cNo or cFileName as text puts '10 T…' and '11 T…' ahead of '2 T…',
// because text compares character by character and '1' comes before '2'. Ordering by the numeric
// nID keeps this year's circulars in number order.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(9,'9','9 T of 2008','Changes in the tax rates on certain commodities','Circulars','27/03/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(10,'10','10 T of 2008','Use of old forms No. 221 to 225 instead of new forms 231 to 235','Circulars','03/04/2008','2008')");
// The trailing space after '86(5)' inside the quotes is stored, so this cDesc ends in whitespace.
// A comparison that does not trim treats it as different from the same words without that space.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(11,'11','11 T of 2008','Preservation of the record of the bills or cash memorandum on electronic system; Section 86(5) ','Circulars','04/04/2008','2008')");
// This cDesc is identical to those at nID 2 and nID 23 of this year, while nID 27 carries the same
// words followed by '. '. Grouping circulars by exact cDesc therefore puts three rows together and
// the fourth apart, though the wording reads the same.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(12,'12','12 T of 2008','Submission of Audit Report in Form 704 for the year 2005-06','Circulars','05/04/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(13,'13','13 T of 2008','Amendment in MVAT Act, 2002','Circulars','08/04/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(14,'14','14 T of 2008','Rate of tax under Central Sales Tax Act, 1956 from 1.4.2008','Circulars','15/04/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(15,'15','15 T of 2008','New procedure for issuance of Statutory declaration & forms under C.S.T Act, 195','Circulars','19/04/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(16,'16','16 T of 2008','Filing of Electronic Return (e-Return)','Circulars','23/04/2008' ,'2008')");
// The rule named here is the rule row with nID 17, 'Submission of returns', and this year's nID 8
// cites the same rule. The link from circular to rule is again a number in free text, and here it
// follows the word 'Rule' rather than 'section'.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(17,'17','17 T of 2008','Amendments to VAT rule for periodicity of filing of returns under Rule 17 of Maharashtra Value Added Tax Rules 2005.','Circulars','05/05/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(18,'18','18 T of 2008','Extension of Exemption/Concession of tax on essential commodities & articles i.e. Solapuri Chaddars and Towels and amendment in Entry Tax on Goods','Circulars','12/05/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(19,'19','19 T of 2008','Grant of refund claim under MVAT Act to specified category of dealers','Circulars','23/05/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(20,'20','20 T of 2008','Reduction in the Rate of Central Sales Tax Act, 1956 w.e.f.1st June 2008','Circulars','31/05/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(21,'21','21 T of 2008','Concession and Exemption regarding taxation of Petrol, Diesel and LPG meant for domestic use','Circulars','06/06/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(22,'22','22 T of 2008','Clarification of Industrial Inputs & Packing Material Products','Circulars','21/06/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(23,'23','23 T of 2008','Submission of Audit Report in Form 704 for the year 2005-06','Circulars','27/06/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(24,'24','24 T of 2008','Electronic filing of Annexures','Circulars','19/07/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(25,'25','25 T of 2008','General procedure for Business Audit','Circulars','23/07/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(26,'26','26 T of 2008','Notifications issued under the Maharashtra Value Added Tax Act, 2002 : Central Excise Tariff.\u00A0','Circulars','23/07/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(27,'27','27 T of 2008','Submission of Audit Report in Form 704 for the year 2005-06. ','Circulars','31/07/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(28,'28','28 T of 2008','Powers of certification under section 8(3) and 8(5) Maharashtra Value Added Tax Act.','Circulars','02/08/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(29,'29','29 T of 2008','Grant of administrative relief to dealers dealing in diamonds and diamonds jewellery.','Circulars','16/08/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(30,'30','30 T of 2008','Grant of refund under MVAT Act to newly registered large scale industrial unit for the first financial year.','Circulars','21/08/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(31,'31','31 T of 2008','Filing of Electronic Return (e_Return).','Circulars','08/09/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(32,'32','32 T of 2008','Clarification on the Schedule Entry C-96 .','Circulars','22/09/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(33,'33','33 T of 2008','Filing of electronic returns. ','Circulars','30/09/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(34,'34','34 T of 2008','Verification of Profession Tax Paid.','Circulars','04/10/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(35,'35','35 T of 2008','Voluntary Refund scheme.','Circulars','10/10/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(36,'36','36 T of 2008','Grant of refund under MVAT Act to specified category of dealers.','Circulars','20/10/2008' ,'2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(37,'37','37 T of 2008','Grant of Administrative Relief to Un-Registered Dealers-Liquor Dealers.','Circulars','21/10/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(38,'38','38 T of 2008','Extension of due date for filing an acknowledgement of e-return in respect of returns due on 21st October 2008. ','Circulars','12/11/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(39,'39','39 T of 2008','Maharashtra Value Added Tax [2nd Amendment] Rules 2008.','Circulars','15/11/2008','2008')");
// This cDesc matches nID 33 of the same year, except that nID 33 has an extra space after the full
// stop. A comparison that keeps trailing spaces treats the two as different texts.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(40,'40','40 T of 2008','Filing of electronic returns.','Circulars','18/11/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(41,'41','41 T of 2008','Submission of Audit Report in New Form -704','Circulars','18/12/2008','2008')");
// This is the last circular of the first year, at nID 42, which is why the next year's first
// circular sits at nID 43. The description has a non-breaking space after 'of' followed at once by
// an ordinary space, giving two space-like characters in a row.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(42,'42','42 T of 2008','Submission of\u00A0 returns/challans by the dealers/persons seeking registration or the employees or not required to be register.','Circulars','26/12/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(43,'43','1 T of 2009','Mandatory Filing of Electronic Returns.','Circulars','12/01/2009','2009')");
// Three rows describe the same online procedure: this one, nID 54 and nID 65 below. They differ in
// spelling ('Online', 'online', 'on line'), in the spacing of '[Statement of Requirement]' and of
// the form list, and in their non-breaking spaces. As a result, none of the three cDesc values
// equals another.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(44,'44','2 T of 2009','Procedure for Online submission of application [Statement of Requirement] for the statutory forms (C/F/H/E I/E II) under the sale Tax Act, 1956 and delivery at the place of Buisness of the Dealer.','Circulars','23/01/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(45,'45','3 T of 2009','Submission of Audit Report for the year 2007-08','Circulars','23/01/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(46,'46','4 T of 2009','Enrollment For e-Services','Circulars','23/01/2009','2009')");
// The same subject returns in the next year group at nID 2 and nID 12. nID 2 adds a final full
// stop, and nID 12 also has a lower-case 't' in 'treatment'. The three strings are not equal, so a
// repeated subject across years cannot be found by exact text.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(47,'47','5 T of 2009','Tax Treatment of Goods sent to other States','Circulars','29/01/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(48,'48','6 T of 2009','Mandatory Filling of E-return ','Circulars','30/01/2009','2009')");
// Two ordinary spaces in a row sit after 'letter' in this description and are stored as written,
// so a search for the phrase with a single space there finds nothing.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(49,'49','7 T of 2009','Submission of copies of TIN Certificate TIN Allotment letter  e service enrollment Acknowledgement to the bank along with returns challans.','Circulars','05/02/2009','2009')");
// Several non-breaking spaces sit inside this description, including pairs in a row. They survive
// into the table unchanged.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(50,'50','8 T of 2009','1) Sanction and disbursement of Industrial Promotion Subsidy (IPS) to Mega Projects and Non-Mega Projects under PSI-2001 & \u00A0\u00A0PSI-2007. 2)\u00A0 Reconciliation of IPS by Sales Tax Department. 3)\u00A0 Procedure to be followed by the Department.\u00A0','Circulars','07/02/2009','2009')");
// nID 51 minus 42 gives 9, the number at the start of this cNo. The gap of 42 holds through nID
// 80, because this year group has no holes in either nID or circular number, so here either value
// can be computed from the other.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(51,'51','9 T of 2009','Filling of revised return as advised by the Auditor in Audit Report','Circulars','21/03/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(52,'52','10 T of 2009','Pending P s under B.S.T & C.S.T. aCTS up to \u00A0p year 2004-05 and instruction for disposal thereof.','Circulars','23/03/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(53,'53','11 T of 2009','Luxury Tax on luxuries provided in hotels from 1st may 2004 to 13 April 2005','Circulars','25/03/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(54,'54','12 T of 2009','Procedure for online submission of application [Statement of Requirement ] for the statutory forms (C/F/H/EI/EII) under the Central\u00A0 Sales Tax Act, 1956 and delivery at the place of business of the dealer.','Circulars','31/03/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(55,'55','13 T of 2009','Rate of tax on Timber from 1st April 2009.','Circulars','15/04/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(56,'56','14 T of 2009','Grant of Administration Relief to unregistered dealers.','Circulars','18/04/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(57,'57','15 T of 2009','Uploading of electronic returns by refund claimants and nil return dealers.','Circulars','21/04/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(58,'58','16 T of 2009','Relaxation of the due date for uploading of e returns for the period ending March 2009','Circulars','30/04/2009','2009')");
// A non-breaking space is the only separator between 'TINs' and 'or' here. Splitting the text on
// the ordinary space character alone leaves 'TINs' and 'or' joined in one token, while a split on
// all whitespace separates them.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(59,'59','17 T of 2009','Problem in E-returns filing due to discrepancies in TINs\u00A0or otherwise.','Circulars','08/05/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(60,'60','18 T of 2009','1. \u00A0Madatory filing of e-returns 2. \u00A0Acceptance of returns/challans not containing valid TINs','Circulars','11/05/2009','2009')");
// The first character of this cDesc is a non-breaking space. An alphabetical sort on cDesc
// therefore places this row wherever the collation ranks U+00A0, not among the descriptions that
// start with 'F'.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(61,'61','19 T of 2009','\u00A0Form I under central sales Tax Act.','Circulars','20/06/2009','2009')");
// This cDesc is character for character the same as nID 56 of this year. Only nID, cNo and cDate
// separate the two rows, so a list showing just the description shows the same entry twice.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(62,'62','20 T of 2009','Grant of Administration Relief to unregistered dealers.','Circulars','23/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(63,'63','21 T of 2009','Waiver of penalty in certain cases for non-filing of returns within prescribed time.\u00A0','Circulars','04/07/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(64,'64','22 T of 2009','Amendment to the Maharashtra Value Added Tax Act,2002','Circulars','06/08/2009','2009')");
// Between several words this cDesc has runs of one, two and three non-breaking spaces, each
// followed by an ordinary space. Collapsing whitespace for search or display must treat U+00A0 as
// whitespace, or words such as 'application' and 'statutory' stay padded.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(65,'65','23 T of 2009','Procedure for on line\u00A0 submission of\u00A0\u00A0 application\u00A0\u00A0 (Statement of Requirement)\u00A0\u00A0 for the\u00A0\u00A0\u00A0 statutory forms(C/F/H/EI/EII) under the Central Sales Tax Act,1956 and delivery at place of business of the dealer.','Circulars','17/08/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(66,'66','24 T of 2009','Grant of Refund under MVAT Act to Specified category of dealers -Modifications/Clarifications','Circulars','29/08/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(67,'67','25 T of 2009','Procedure for on line submission of application for obtaining registration under the MVAT Act, 2002','Circulars','25/09/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(68,'68','26 T of 2009','Periodicity of return filing for the period from 01.04.09 to 31.03.10','Circulars','01/10/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(69,'69','27 T of 2009','Filing of audit Report in form 704\u00A0 Electronically ','Circulars','01/10/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(70,'70','28 T of 2009','Extension of\u00A0 date for filling refund application electronically ','Circulars','15/10/2009','2009')");
// This line holds two inserts, nID 71 and nID 72. Both count toward the expected total checked at
// the top.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(71,'71','29 T of 2009','Relaxation of the due date for the uploading of e-returns for the period ending September -2009','Circulars','30/10/2009','2009')");ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(72,'72','30 T of 2009','Profession tax enrollment Incentive Scheme 2009,The Maharashtra State Tax on Professions, trades, callings and employments Act 1975.','Circulars','03/11/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(73,'73','31 T of 2009','Clarification regarding levy of tax on cutting and transportation charges.','Circulars','23/11/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(74,'74','32 T of 2009','Amendment to Profession Tax Act, 1975.','Circulars','24/11/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(75,'75','33 T of 2009','Filing of Refund Application in Form-501 electronically.','Circulars','01/12/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(76,'76','34 T of 2009','Penalty u/s 29(8) of MVAT Act, 2002','Circulars','02/12/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(77,'77','35 T of 2009','Rate of Tax, set off on Timber for the period 01.04.09 to 30.06.09-Clarification','Circulars','24/12/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(78,'78','36 T of 2009','Grant of Administrative Relief','Circulars','24/12/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(79,'79','37 T of 2009','Amendment to the Maharashtra Value Added Tax Rules, 2005','Circulars','30/12/2009','2009')");
// Circular nID reaches its highest value here, 80, with cNo '38 T', so 80 − 42 = 38. No later
// circular row goes above this, so the largest circular nID belongs to this year group and not to
// the newest one.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(80,'80','38 T of 2009','Activity Code in e-704','Circulars','31/12/2009','2009')");
// From here nID starts again at 1 for the next year's circulars. That year's nID and cFileName
// values 1 to 22 are the same as those of the first year's circulars 1 to 22 under the same cType,
// and only cYear (or cDate) tells them apart.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(1,'1','Trade Circular No 1t of 2010','Issuing of Tax Clearance Certificates','Circulars','05/01/2010','2010')");
// This cNo has two spaces before and after 'No' and writes the number as '2T' with no space,
// unlike '1t' in the row before. Pulling the number out needs a pattern that skips the words,
// allows zero or one space before the letter and accepts either case.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(2,'2','Trade Cir  No  2T of 2010','Tax Treatment of Goods sent to other States.','Circulars','11/01/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(3,'3','Trade Circular no 3 T of 2010','Refund under MVAT','Circulars','18/01/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(4,'4','Trade Cir  No  4 T of 2010','Filing of Audit Report in Form-704 for the periods 2005-06, 2006-07 and 2007-08','Circulars','18/01/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(5,'5','Trade Cir 5 T of 2010','Extension of date for Submission of Audit Report for the year 2008-09.','Circulars','28/01/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(6,'6','Trade Cir  No  6 T of 2010','Penalty under section 29(8) of MVAT Act, 2002','Circulars','02/02/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(7,'7','Circular No 7 T of 2010','Clarification regarding Schedule Entry C-70 - Paper','Circulars','03/02/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(8,'8','Trade Cir  8 T of 2010','Electronic payment under MVAT Act, 2002 and CST Act, 1956','Circulars','06/02/2010','2010')");
// Its cDesc, including the non-breaking space after 'of' and the trailing ordinary space, is the
// same string as the previous year's nID 70. The two rows differ in nID, cNo, cDate and cYear, so
// a query on this description alone returns both years.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(9,'9','Trade Circular No 9T of 2010','Extension of\u00A0 date for filling refund application electronically ','Circulars','12/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(10,'10','Trade Cir 10 T of 2010','Amendment to the Maharashtra Value Added Tax Rules, 2005 & Central Sales Tax (Bombay) Rules, 1957. ','Circulars','15/03/2010','2010')");
// The schedule named here has its own row with cType 'SCH' and cNo 'SCH C', at nID 116. Again the
// link is only in the words; nothing stored joins a circular to a schedule.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(11,'11','Trade Cir No 11 T of 2010','Increase in rate of tax - Schedule C.','Circulars','17/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(12,'12','Trade Cir No 12 T of 2010','Tax treatment of Goods sent to other States.','Circulars','22/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(13,'13','Trade Cir No 13 T of 2010','Submission of Audit Report for year 2008-09.','Circulars','31/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(14,'14','Trade Cir No 14T of 2010','Changes in rate of tax. Amendment to the Schedules under the Maharashtra Value Added Tax Act, 2002.','Circulars','31/03/2010','2010')");
// This cNo spells the word before the number with a zero in place of the letter O. A pattern that
// expects the word 'No' before the number does not match it, though the number 15 still follows
// and equals nID.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(15,'15','Trade Circular N0 15 T of 2010','Adjustment of refund of the Financial Year 2009-10 to the financial year 2010-11','Circulars','15/04/2010','2010')");
// This cNo carries no year, so for this row the year is known only from cYear and cDate.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(16,'16','Trade Cir No 16 T','Extension of Date for Physical Submission of Acknowledgement of Audit Report in Form 704 for the dealers','Circulars','10/05/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(17,'17','Trade Cir No 17 T of 2010','Amendment to the Maharashtra Value Added Tax Act, 2002. Amendment to Profession Tax Act, 1975 and  Amendment to Luxury Tax Act, 1987.','Circulars','17/05/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(18,'18','Trade Cir No 18 T of 2010','Amendment to Maharashtra Value Added Tax Rules, 2005.','Circulars','18/05/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(19,'19','Trade Cir No 19 T of 2010','Filing of returns as per the periodicity displayed on web site for 2010-11','Circulars','23/06/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(20,'20','Trade Cir No 20 T of 2010','Applicability of the Hon. Supreme Court Judgment in the case of M/s Pee Vee Textiles Judgment.','Circulars','30/06/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(21,'21','Trade Cir 21 T of 2010','Mandatory Electronic payment under MVAT Act, 2002 and CST Act, 1956 for  Quarterly Return filers.','Circulars','27/09/2010','2010')");
// This year ends at nID 22, and every cNo in it carries a number equal to its nID, so for this
// group no offset is needed to go from one to the other.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(22,'22','Trade Cir 22 T of 2010','Grant of Refunds Fresh Guidelines For Disbursement Of Refunds','Circulars','05/10/2010','2010')");

// Another restart at 1 for a new year. The wording of cNo changes from year to year ('T of',
// 'Trade Cir No', ordinal forms), so neither the number nor the year can be parsed from cNo
// reliably. cYear is the column that holds the year.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(1,'1','1sth of 2011','Mandatory e-returns for employers registered under Profession Tax Act, 1975','Circulars','14/01/2011','2011')");
// These ordinal cNo values ('1sth', '2nd', '3rd' and on) contain no 'T' at all, so a pattern keyed
// on 'T of' that works in other years finds nothing in this stretch. Their leading digits are the
// circular number and equal nID up to nID 10.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(2,'2','2nd of 2011','Amendment to Central Sales Tax Act, 1956.','Circulars','17/01/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(3,'3','3rd of 2011','Submission of Audit Report for year 2009-10.','Circulars','31/01/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(4,'4','4th of 2011','Relaxation of due date for uploading of e-returns for the month of February 2011 and subsequent periods','Circulars','19/03/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(5,'5','5th of 2011','Grant of Refunds against Bank Guarantee','Circulars','11/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(6,'6','6th of 2011','Adjustment of refund up to Rs. 1 lac for the F.Y. 2010-11 to the F.Y. 2011-12','Circulars','15/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(7,'7','7th of 2011','Amendment to the Maharashtra Value Added Tax Act, 2011','Circulars','04/05/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(8,'8','8th of 2011','Budget 2011-12:Taxation of liquor','Circulars','04/05/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(9,'9','9th of 2011','Amendment in Maharasthra urs kharedikar Act1962 & rules','Circulars','29/05/2011','2011')");
// This is the last ordinal-style row, with nID and number both 10. The row after it switches to a
// long reference, and nID 11 carries no circular number anywhere in its cNo.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(10,'10','10th of 2011','Budget 2011-12: Filing of Returns by dealers dealing in liquor.','Circulars','21/06/2011','2011')");
// From this row to nID 14 the cNo holds the department's full reference with the circular number
// inside it. For example, nID 12 carries '15 T', so in this stretch nID and circular number differ
// by 3.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(11,'11','No DC(A&R)-Adm-6-Sch.Entry 2009-14(2)[2]','Waiver in respect of penalty and interest','Circulars','19/10/2011','2011')");
// The circular number comes at the end of a longer reference, '15 T' here against nID 12. Earlier
// parts of that reference contain digits too, so a parser has to take the digits just before ' T',
// not the first digits it meets.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(12,'12','No Vat-AMD-2011-7-Adm-6 Trade Cir No 15 T of 2011','Submission of Form 501','Circulars','02/11/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(13,'13','No VAT-JC Mahavikas-Trade Cir No 16 T of 2011','Filling  of Audit Report in Form 704 electronically For the period 01-04-2010-31-03-2011','Circulars','11/11/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(14,'14','VAT-Refund-Return-Circular 17 T of 2011','Correction of mistakes made by the dealers','Circulars','25/11/2011','2011')");

// The circular nID restarts at 1 once more for the following year.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(1,'1','Trade Cir-1 T of 2012','Electronic payment under the profession Tax Act,1975','Circulars','11/01/2012','2012')");
// nID 2 and nID 3 wrap the number in a longer reference, as 'No- 2T' and 'Cir-No-3 T', and nID 1
// writes 'Cir-1 T'. The hyphens and spaces around the number differ in each row, but the number
// still equals nID.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(2,'2','JC-Mahavikas-Website Trade Circular No- 2T of 2012','Extension of last date for filling of return & e-refunds application','Circulars','24/01/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(3,'3','No-VAT-AMD-2011 -1B-Adm-6 Trade Cir-No-3 T of 2012','Submission of certain annexure by the dealers who are not required to file Audit Report in Form 704','Circulars','27/02/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(4,'4','4T of 2012.','Special measures for revival of sick/closed co-operative sugar factories in the State.','Circulars','27/02/2012','2012')");
// From nID 4 to 22, cNo reads the number followed directly by 'T of' and the year, and the number
// equals nID throughout. Only nID 4 ends with a full stop.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(5,'5','5T of 2012','Procedure for on line submission of application for obtaining Registration and Enrolment under the Profession Tax Act, 1975','Circulars','31/03/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(6,'6','6T of 2012','Carry forward of the refund up to Rs. 1 Lakh for the financial year 2011-2012 to the F.Y.2012-13','Circulars','21/04/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(7,'7','7T of 2012','Clarification with regards to submission of annexures by the dealers who are not required to Audit Report in Form 704.','Circulars','24/04/2012','2012')");
// The mark in "Hon’ble" is the typographic right quote (U+2019), not the ASCII apostrophe, so it
// does not end the SQL string literal. Any new text containing an ASCII apostrophe has to write it
// twice ('') inside these literals, or the statement will not parse.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(8,'8','8T of 2012','Judgment of the Hon’ble Bombey High Court in case of M/s. Mahalaxmi Cotton Ginning Pressing and Oil Industries, Kolhapur','Circulars','21/06/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(9,'9','9T of 2012','Amendments to the schedule entries under the Maharashtra Value Added Tax Act, 2002.','Circulars','30/06/2012','2012')");
// Schedule entries are written as a letter and a number, such as 'C-39' here or 'C-70' and 'C-96'
// in other years. The letter matches the cNo of an 'SCH' row, but the entry number exists only in
// circular text, because the schedule group has one row per schedule.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(10,'10','10T of 2012','Administration relief in respect of import export licences covered under Schedule Entry C-39 of MVAT Act, 2002.','Circulars','02/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(11,'11','11T of 2012','Refund through Electronic Clearing Service (ECS)','Circulars','17/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(12,'12','12T of 2012','Automatic cancellation of Unilateral Assessment Order','Circulars','02/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(13,'13','13T of 2012','Amendment to the certain Laws administration by the Sales Tax Department.','Circulars','06/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(14,'14','14T of 2012','Grant of Registration and Administrative Relief to Developers.','Circulars','06/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(15,'15','15T of 2012','Extension of due date for filing return for the period ending 30th June 2012.','Circulars','13/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(16,'16','16T of 2012','Taxability of Furnishing Cloth notified under entry 101 of Schedule C appended to MVAT Act, 2002.','Circulars','25/09/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(17,'17','17T of 2012','Extension of dates for Grant of Registration, ADM relief and payment of taxes etc.','Circulars','25/09/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(18,'18','18T of 2012','Certain clarification regarding Annexures to be submitted by Developers.','Circulars','26/09/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(19,'19','19T of 2012','Clarification with regards to occurrence of due date on Sunday or Public Holiday.','Circulars','09/11/2012','2012')");
// This cDesc is the same text as nID 11 of this year, and the two rows differ only in nID, cNo and
// cDate.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(20,'20','20T of 2012','Refund through Electronic Clearing Service (ECS)','Circulars','19/11/2012','2012')");
// Rows are not inserted in date order, and cDate is day-first text. Ordering by cDate as text
// compares the day before the month, so day 16 of a later month sorts ahead of day 31 of an
// earlier month. A correct chronological view has to parse cDate into a date first.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(21,'21','21T of 2012','Cancellation of assessment order under section 23(11)','Circulars','16/11/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(22,'22','22T of 2012','Clarification with regard to goods specified in the certificate of registration vis-à- vis obtaining declaration/certificates under Central Sales Tax Act, 1956','Circulars','26/11/2012','2012')");

// These are 'A'-numbered circulars added to the same year group. They take nID 23 onward, just
// after that year's 'T' circulars, and are listed from newest to oldest.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(23,'23','11A of 2012','Pending Recovery under BST Act.','Circulars','31/10/2012','2012')");
// The 'A' rows run newest first. nID plus the A number is 34 for the first five rows (23 + 11, 24
// + 10, 25 + 9, 26 + 8, 27 + 7), but nID 28 carries '4A', giving 32, because 6A and 5A have no
// row. The A number cannot be derived from nID in this stretch and has to be read from cNo.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(24,'24','10A of 2012','Modification to Internal Circular No-2A of 2010 dt. 10/02/2010','Circulars','05/10/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(25,'25','9A of 2012','Action plan: Bombay High Court judgment in case of M/s. Mahalaxmi Cortton Ginning Pressing and Oil Industries dt.11th May 2012. (WP. No 33 of 2012)','Circulars','31/08/2012','2012')");
// The phrase 'Bank Guarantee' also appears in rule 61's cDesc and in circulars of two earlier
// years, each with different wording around it. A substring search on the phrase returns rows
// across cType values and years, and that is the only way this data lets them be gathered.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(26,'26','8A of 2012','Processing of refund against Bank Guarantee','Circulars','23/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(27,'27','7A of 2012','Scrutiny of Desk Audit Reports in Form 704 filed under section 61 of the Maharashtra Value Added Tax Act, 2002.','Circulars','10/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(28,'28','4A of 2012','Scope of Issue Based Audit.','Circulars','02/03/2012','2012')");
// The lowest 'A' number of the group, '3A', sits at the highest A-row nID, 29. Its cDesc holds a
// date written as day/month/year text, which is separate from the cDate column.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(29,'29','3A of 2012','Waiver of Penalty if e-704 is uploaded on 01/02/2012.','Circulars','18/02/2012','2012')");
// The next year's circulars continue the nID run of the group before them instead of restarting at
// 1.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(30,'30','1T 2013','Non levy of penalty for filing of Audit report by developers.','Circulars','04/01/2013','2013')");
// cNo in this year group drops the word 'of' and reads the number, 'T', a space and the year. A
// pattern that requires 'T of' misses all three rows here, as it does the ordinal rows earlier.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(29,'29','2T 2013','Last Date for physical Submission Audit Report in Form 704 for the financial year 2011-2012','Circulars','15/01/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(30,'30','3T 2013','Amendments to Schedule entries and Notifications under the Maharashtra Value Added Tax Act, 2002','Circulars','10/06/2013','2013')");
//Notification
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(1,'1','SR-D-C-(A&R)_PWR_1006_1_ADM-3 Dt-30-01-08','SR-D-C-(A&R)/ PWR/1006/1/Adm3','Notif','30/01/2008','2008')");
// For notifications, cNo is written as a file-style label, with '_' where cDesc has '/' and with
// the date added. For example, cNo 'SR-D-C-(A&R)_PWR_1006_2_ADM-3 Dt-30-01-08' pairs with cDesc
// 'SR-D-C-(A & R)/ PWR/1006/2/Adm3'. The two columns are not copies of each other.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(2,'2','SR-D-C-(A&R)_PWR_1006_2_ADM-3 Dt-30-01-08','SR-D-C-(A & R)/ PWR/1006/2/Adm3','Notif','30/01/2008','2008')");
// Many notification cNo values end with 'Dt-' or 'dt-' followed by the date as day, month and
// two-digit year joined by hyphens, while cDate gives it as dd/mm/yyyy. The two agree here, but
// their separators and year widths differ, so they can be compared only after both are parsed.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(3,'3','VAT-1506_CR-8_Taxation-1 Dt-10-10-08','VAT-1506/CR-8/Taxation-1','Notif','10/10/2008','2008')");
// The prefix before the date is 'dt-' in lower case here and 'Dt-' in the row before, and cDesc
// has a space after its first hyphen. Neither cNo nor cDesc keeps one spelling, so matching on
// either has to allow for case and spacing.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(4,'4','VAT-1507_CR-4_Taxation-1 dt-01-02-08','VAT- 1507/CR-4/Taxation 1','Notif','01/02/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(5,'5','VAT-1507_CR-6_Taxation-1 Dt-21-01-08','VAT- 1507/CR-6/Taxation 1','Notif','21/01/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(6,'6','VAT-1507_CR-47_Taxation-1 Dt- 01-10-08','VAT-1507/CR-47/Taxation-1','Notif','01/10/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(7,'7','VAT-1507_CR-50_Taxation- 1 dt-01-02-08','VAT-1507/CR-50/Taxation-1','Notif','01/02/2008','2008')");
// cDesc ends in the letter 'l' after 'Taxation-', while cNo of the same row has the digit '1'
// there. A test that turns '_' in cNo into '/' and compares the result with cDesc therefore fails
// on that character as well as on the date suffix.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(8,'8','VAT-1507_CR-55_Taxation-1 Dt-27-11-08','VAT-1507/CR-55/Taxation-l','Notif','27/11/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(9,'9','VAT-1507_CR-70_Taxation-1 dt-21-02-08','VAT-1507/CR-70/Taxation-1','Notif','21/02/2008','2008')");
// nID 9 and this row carry the same reference and differ only in the date part of cNo and in
// cDate, so the reference alone does not pick out one notification. This cDesc also has no hyphen
// before the final digit, unlike nID 9's.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(10,'10','VAT-1507_CR-70_Taxation-1 Dt- 25-09-08','VAT-1507/CR-70/Taxation1','Notif','25/09/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(11,'11','VAT-1507_CR-84_Taxation-1 dt-08-01-08','VAT-1507/CR-84/Taxation-1','Notif','08/01/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(12,'12','VAT-1507_CR-87_Taxation-1 dt-08-01-08','VAT-1507/CR-87/Taxation-1','Notif','08/01/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(13,'13','VAT-1507_CR-93_Taxation-1 Dt-21-01-08','VAT-1507/CR-93/Taxation-1','Notif','21/01/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(14,'14','VAT-1508_CR-5_Taxation-1 Dt-27-11-08','VAT-1508/CR-5/Taxation-l','Notif','27/11/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(15,'15','VAT-1508_CR-8_Taxation-1 Dt- 11-04-08','VAT- 1508/CR-8/Taxation - 1','Notif','11/04/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(16,'16','VAT-1508_CR-43_Taxation-1  Dt- 14-03-08','VAT/AMD-1007/IB/Adm-6','Notif','14/03/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(17,'17','VAT-1508_CR-44_Taxation1 Dt-29-03-08','VAT- 1508/CR-44/Taxation 1','Notif','29/03/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(18,'18','VAT-1508_CR-44A_Taxation1 Dt-29-03-08','VAT-1508/CR-44-A /Taxation 1','Notif','29/03/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(19,'19','VAT-1508_CR-47_Taxation-1 dt-28-07-08','VAT-1508/CR-47/Taxation -1','Notif','28/07/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(20,'20','VAT-1508_CR-59_Taxation-1 dt-28-07-08','VAT-1508/CR-59/Taxation 1','Notif','28/07/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(21,'21','VAT-1508_CR-62_Taxation-1 Dt- 17-09-08','VAT-1508/CR-62/Taxation- 1','Notif','17/09/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(22,'22','VAT-1508_CR-69_Taxation-1 Dt- 23-10-08','VAT/1508/CR-69/Taxation-1','Notif','23/10/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(23,'23','VAT-1508_CR-72_Taxation- 1 dt-06-06-08','VAT-1508/CR-72/Taxation-1','Notif','06/06/2008','2008')");
// The day inside cNo has one digit here, while cDate pads it to two. Dates written into cNo can
// have one- or two-digit parts, and in this row only cDate keeps a fixed width.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(24,'24','VAT-1508_CR-96_Taxation-1 Dt-5-11-08','VAT-1508/CR-96/Taxation-1','Notif','05/11/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(25,'25','VAT-2008_CR-67_Taxation-2 Dt-15-12-08','VAT-2008/CR-67/Taxation-2','Notif','15/12/2008','2008')");
// From here several cNo values start 'VAT ' with a space and mix spaces and underscores, and the
// next row writes 'DT-' in capitals. Sorting notifications by cNo orders them by these spelling
// differences, not by reference number or date.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(26,'26','VAT 1105 CR-72_Taxation-1 Dt- 06-09-08','VAT-1105/CR-72/Taxation-1','Notif','06/09/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(27,'27','VAT 1507 CR-85_Taxation-1 DT- 02-09-08','VAT-1507/CR-85/Taxation-1','Notif','02/09/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(28,'28','VAT 1507_CR-64_Taxation 1 dt-01-01-08','VAT -1507/CR- 64/Taxation- 1','Notif','01/01/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(29,'29','VAT 1507_CR-94_Taxation-1, Dt-14-03-08','VAT 1507/ CR-94/Taxation 1','Notif','14/03/2008','2008')");
// This notification has no cDate, though it has a cYear. Rows from nID 36 to 40, and several later
// ones, also have none, so anything that parses or sorts cDate must allow a row without a date.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(30,'30','VAT_AMD-1007_IB_Adm-6','VAT/AMD-1007/IB/Adm-6','Notif','','2008')");
// Eight notification rows share the cDesc 'VAT/AMD-1007/IB/Adm-6': nID 16, 30 to 35, and 57. Their
// cNo values differ mainly in the date suffix, and nID 30 has none. A list showing only cDesc
// therefore shows eight equal entries that only cNo or cDate can tell apart.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(31,'31','VAT_AMD-1007_IB_Adm-6 Dt-14-03-08','VAT/AMD-1007/IB/Adm-6','Notif','14/03/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(32,'32','VAT_AMD-1007_IB_Adm-6 Dt-18-09-08','VAT/AMD-1007/IB/Adm-6','Notif','18/09/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(33,'33','VAT_AMD-1007_IB_Adm-6 Dt-30-08-08','VAT/AMD-1007/IB/Adm-6','Notif','30/08/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(34,'34','VAT-AMD-1007_Adm 6 Dt- 19-04-08','VAT/AMD-1007/IB/Adm-6','Notif','19/04/2008','2008')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(35,'35','VAT-AMD-1007_IB_ADM-6 Dt-20-12-08','VAT/AMD-1007/IB/Adm-6','Notif','20/12/2008','2008')");
// Here cNo is only the short 'CR-' part, and the full reference is in cDesc.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(36,'36','CR-16','VAT-1509/CR-16/Taxation,1','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(37,'37','CR-81-A','VAT-1509/CR-81-A/Taxation 1','Notif','','2009')");
// The full references in cDesc for nID 36 to 40 write the case mark as 'CR-', 'C.R.' or 'C.R.-',
// and the part before it as 'VAT-', 'VAT ', 'VAT.' or 'VAT -'. The short cNo in these five rows is
// the more uniform field to match on.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(38,'38','CR-81-D','VAT 1509/C.R.81-D/Taxation-1','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(39,'39','CR-89','VAT.1509/CR-89/Taxation-1','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(40,'40','CR-130','VAT -1509/C.R.-130/Taxation -1','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(41,'41','DC(A & R)PWR-4_ADM-6_1006_Noti Dt-02-02-09','D.C./(A & R) PWR-4/Adm. 6/1006/Noti','Notif','02/02/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(42,'42','DC(A&R)_VAT_PWR (acst)_2009_6_Adm-6 Dt-04-09-09','Dc (A&R)/VAT/PWR 9ACST)2009/6/Adm-6','Notif','04/04/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(43,'43','DC_(A&R)_VAT_PWR(INV)_6(5)_2009_Adm-6 Dt-28-10-09','Dc/(A&R)/VAT/PWR/(INV)/6(5)/2009/Adm-6','Notif','28/10/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(44,'44','JC(HQ)1_MVAT_2005_157_Adm-3(Adm-6) Dt-15-01-09','JC(HQ)1/MVAT/2005/157/Adm-3(Adm-6)','Notif','15/01/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(45,'45','Mah-Act No-XVII of 2009','Mah.Act No.XVII of 2009','Notif','','2009')");
// The rows from nID 45 to 48 name acts by roman numeral: 'XVII', 'XIV', 'XXII', 'XVIII'. Compared
// as text, 'XIV' < 'XVII' < 'XVIII' < 'XXII' happens to match 14, 17, 18, 22, but that does not
// hold in general: 'IX' (9) sorts before 'V' (5). Numeric order needs the numeral converted first.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(46,'46','Maha Act No-XIV','XIV OF 2009','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(47,'47','Maharashtra- Act No- XXII of 2009 Dt 16-12-09','Mah. Act No. XXII of 2009','Notif','16/12/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(48,'48','No-XVIII of 2009','XVIII OF 2009','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(49,'49','VAT-1509_CR-78_Taxation-1 Dt-29-06-09','VAT 1509/C.R.78/Taxation-1','Notif','29/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(50,'50','VAT-1509_CR-81-B(1)_Taxation-1 Dt 29-06-09','VAT 1509/CR-81-B(I)/Taxation 1','Notif','29/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(51,'51','VAT-1509_CR-81-C_Taxation-1 Dt- 29-06-09','VAT- 1509/CR-81-C/Taxation-1','Notif','29/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(52,'52','VAT 1507_CR-53_Taxation-1 Dt-01-06-09','VAT-1507/CR-53/Taxation-1','Notif','01/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(53,'53','VAT 1509_CR-81-B(2)_Taxation-1 Dt-29-06-09','VAT-1509/CR.81-B(2)/Taxation-1','Notif','29/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(54,'54','VAT_1509_CR-9_Taxation-1 dt-18-02-09','VAT-1509/CR-9/Taxation-1','Notif','18/02/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(55,'55','VAT_1509_CR-81-E_Taxation -1 Dt- 29-06-09','VAT-1509/CR-81-E/Taxation-1','Notif','29/06/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(56,'56','VAT_1509_CR-109_Taxation -1 Dt- 01-08-09','VAT.1509/CR-109/Taxation-1','Notif','01/08/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(57,'57','VAT_AMD-1007_IB-Adm-6 dt- 04-03-09','VAT/AMD-1007/IB/Adm-6','Notif','04/03/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(58,'58','VAT_AMD-1009_IB_Adm-6 Dt-21-08-09','VAT/AMD-1009/1B/Adm-6','Notif','21/08/2009','2009')");
// This cDesc has 'IB' with the letter I, while nID 58 and nID 60 have '1B' with the digit one in
// the same place, and nID 58's own cNo uses 'IB'. Grouping these notifications by cDesc splits
// rows that agree in every other character.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(59,'59','VAT_AMD-1009_IB_Adm-6 Dt-26-08-09','VAT/AMD-1009/IB/Adm-6','Notif','26/08/2009','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(60,'60','VAT-AMD-1009-1B-ADM6','VAT/AMD-1009/1B/Adm-6','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(61,'61','VAT-AMD-1009-IB (FORM 801)','VAT/AMD-1009/IB/ADM-6','Notif','','2009')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(62,'62','VAT-AMD-1009-IB-ADM-6 DT-1-10-09','VAT/AMD-1009/IB/ADM-6','Notif','01/10/2009','2009')");
// From this row on, cNo and cDesc often hold the same text, so cDesc cannot be counted on to give
// a subject.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(63,'63','MAHARASHTRA ORDINANCE NO. 2 DATED 18 FEB 2010','MAHARASHTRA ORDINANCE NO. 2 DATED 18 FEB 2010','Notif','18/02/2010','2010')");

// This cNo puts its date after 'Dt.' with dots between day, month and two-digit year, a third
// separator style next to the hyphen and slash forms. The row above writes its date with a month
// name. cDate keeps slashes in both rows.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(64,'64','DC(A&R)PWR JC2009 6(2)Adm-6 Dt.05.02.10','DC(A&R)PWR JC2009 6(2)Adm-6 Dt.05.02.10','Notif','05/02/2010','2010')");

ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(65,'65','VAT-1510CR 47Taxation-1 Dt.10.03.2010','VAT-1510CR 47Taxation-1 Dt.10.03.2010','Notif','10/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(66,'66','VAT-1510CR 47Taxation-1 Dt.17.03.2010','VAT-1510CR 47Taxation-1 Dt.17.03.2010','Notif','17/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(67,'67','VAT-1509 CR-121 Taxation-1 Dt.17.03.10','VAT-1509 CR-121 Taxation-1 Dt.17.03.10','Notif','17/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(68,'68','VAT-1509 CR-156 Taxation-1 Dt.30.03.10','VAT-1509 CR-156 Taxation-1 Dt.30.03.10','Notif','30/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(69,'69','VAT-1509 CR-156 A Taxation-1 Dt.30.03.10','VAT-1509 CR-156 A Taxation-1 Dt.30.03.10','Notif','30/03/2010','2010')");

// The commas in 'CR-52(A,B,C,D)' sit inside single quotes, so they are data and not separators in
// the values list. That list still has seven items, matching the seven columns.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(70,'70','VAT-1510_CR-52(A,B,C,D)_Taxation 1 Dt.12.04.10','VAT-1510_CR-52(A,B,C,D)_Taxation 1 Dt.12.04.10','Notif','12/04/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(71,'71','L.A Bill no.XLV of 2010 Dt.09.04.10','L.A Bill no.XLV of 2010 Dt.09.04.10','Notif','09/04/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(72,'72','Maharashtra Act. No. VII of 2010 Dt.19.04.10','Maharashtra Act. No. VII of 2010 Dt.19.04.10','Notif','19/04/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(73,'73','M.S. Act XII of 2010 Dt.29.04.10','M.S. Act XII of 2010 Dt.29.04.10','Notif','29/04/2010','2010')");
// cDesc carries a trailing space that cNo lacks. In the stretch from nID 63 to 76, where the two
// columns otherwise hold the same text, an equality check between them fails for this row alone.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(74,'74','VAT-1510CR-53Taxation-1 Dt.30.04.10','VAT-1510CR-53Taxation-1 Dt.30.04.10 ','Notif','30/04/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(75,'75','VAT 1510 CR-63 Taxation-1 DT.26.05.10','VAT 1510 CR-63 Taxation-1 DT.26.05.10','Notif','26/05/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(76,'76','VAT 1510 CR-64 Taxation-1 DT.26.05.10','VAT 1510 CR-64 Taxation-1 DT.26.05.10','Notif','26/05/2010','2010')");


// This cDate gives the year in two digits, unlike the four-digit form elsewhere, while cYear still
// holds four. A parser for cDate needs to accept both widths. From this row, cDesc mostly gives a
// subject rather than repeating the reference.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(77,'77','No VAT AMD-1009 1B Adm-6','Revision of Form 704','Notif','20/11/10','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(78,'78','No C(A&R) VAT PWR(INV) 2009 6(5) ADM-6','Delegation of power to the authorities','Notif','09/12/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(79,'79','No DC(A&R) VAT PWR(INV) 2009 6(5) Adm-6','Delegation of power to the authorities w.r.t the areas','Notif','09/12/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(80,'80','No VAT 1510 CR 165 Taxation-1','VE payment mandatory for Six monthly filers','Notif','20/12/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(81,'81','No VAT 1510 CR-109 Taxation-1','Amendment of notification No. VAT.1505/CR- 114/ Taxation-1, dated the 1st June 2005','Notif','20/12/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(82,'82','No Vat 1510 CR 109-A Taxation-1','Introduction of Maharashtra Value Added Tax (Third Amendment) Rules, 2010.','Notif','20/12/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(83,'83','No VAT 1510 C R 90 Taxation-1','E payment mandatory for Quarterly filers','Notif','28/07/2010','2010')");
// The cDesc repeats nID 78's text exactly, and cNo ends in ' 1', a suffix that nID 109 also uses
// to mark a second item under one reference.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(84,'84','No DC(A&R) VAT PWR(INV) 2009 6(5) ADM-6 1','Delegation of power to the authorities','Notif','09/09/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(85,'85','No VAT 1510 C R 136 Taxation-1','VAT-1510_CR-52(A,B,C,D)_Taxation 1 Dt.12.04.10','Notif','18/10/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(86,'86','No VAT 1509 CR 156 Taxation-1','Conditions for grant of refund to dealers executing works contracts','Notif','25/10/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(87,'87','No VAT 1509 CR 156A Taxation-1','Clarification w.r.t notification No. VAT. 1509/CR.156/Taxation-1','Notif','25/10/2010','2010')");
// The reference quoted in this cDesc matches nID 87's cNo apart from punctuation ('CR.156A'
// against 'CR 156A'), and nID 87's own cDesc in turn quotes nID 86's reference. These chains of
// clarification exist only in free text.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(88,'88','No VAT 1510 CR-79 Taxation-1','Clarification w.r.t notification No. VAT.1509/CR.156A/Taxation-1','Notif','15/07/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(89,'89','No VAT 1510 C R 52(A) Taxation-1','Amendment of notification No. VAT.1509/CR-89/Taxation-1, dated the 5th November 2009','Notif','12/04/2010','2010')");
// This row shares the bill numeral XLV and its cDate with nID 71 but spells the rest of cNo
// differently, so the two cannot be matched on cNo. Its cDesc names Schedule C, which is the 'SCH'
// row at nID 116.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(90,'90','L A BILL No.XLV of 2010','Amendment of Schedule C','Notif','09/04/2010','2010')");
// nID jumps from 90 to 100 here; 91 and 92 come further down, so notification nID values 93 to 99
// are never used. Code should not assume notification nIDs are contiguous.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(100,'100','Mah Act No VII of 2010','Introduction of Maharasthra Tax Laws (Levy and Amendment) Act, 2010','Notif','19/04/2010','2010')");
// From here many rows repeat a reference already listed in nID 63 to 76, with the same cDate, but
// give a subject in cDesc instead of the reference. For example, nID 101 'Mah Act No XII' and nID
// 73 'M.S. Act XII' share their cDate. Joining the two sets needs a normalised reference plus the
// date, since the cNo spellings differ.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(101,'101','Mah Act No XII of 2010','Introduction of Maharashtra Value Added Tax (Amendment) Act, 2010','Notif','29/04/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(102,'102','No VAT-1510 CR-53 Taxation-l','Introduction of Maharashtra Value Added Tax (Second Amendment) Rules, 2010','Notif','30/04/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(91,'91','No VAT-1510 CR-63 Taxation-1','Amendment of schedule A','Notif','26/05/2010','2010')");
// Three notifications, nID 80, nID 83 and this one, describe mandatory e-payment for six-monthly,
// quarterly and monthly filers, and nID 80 spells it 'VE payment'. A search for 'E payment' still
// finds all three, because 'VE payment' contains that text.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(103,'103','No VAT 1510 CR-64 Taxation-1','E payment mandatory for monthly filers','Notif','26/05/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(92,'92','No VAT 1510 CR-65 Taxation-1','introduction of composition scheme for registered dealers who under takes the construction of flats, dwellings or buildings or premises','Notif','09/07/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(104,'104','No DC (A & R) PWR JC 2009 6 2 ADM-6','Amendment of notification No. Sr. D.C. (A & R)/PWR/1006/2/Adm-3, dated 6th October 2007 ','Notif','02/01/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(105,'105','No VAT 1510 CR 6 Taxation-1','Insertion of rule 45A in Maharashtra Value Added Tax Rules, 2005','Notif','05/02/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(106,'106','MAHARASHTRA ORDINANCE No II of 2010','Release of Maharashtra Value Added Tax (Amendment) Ordinance, 2010, dated the 5th November 2009','Notif','18/02/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(107,'107','No DC (A&R) PWR JC 2009 6(2)ADM-6','Amendment of notification No. D.C.(A&R)/PWR/1006/2/Adm-3, dated 6th October 2007','Notif','05/02/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(108,'108','No VAT 1510 CR.47 Taxation-1','Amendment of schedule A and C','Notif','10/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(109,'109','No VAT 1510 CR.47 Taxation-1 1','Clarification w.r.t notification No. VAT. 1510/CR.47/Taxation-1','Notif','17/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(110,'110','No VAT 1510 CR.47A Taxation-1','Clarification w.r.t Schedule A','Notif','17/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(111,'111','No VAT-1509 CR-121 Taxation-1','Amendment of notification No. VAT-1505/CR-105/Taxation-1, dated the 1st June 2005','Notif','17/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(112,'112','No VAT 1509 CR-156 Taxation-1','Amendment of schedules A,C and D','Notif','30/03/2010','2010')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(113,'113','No VAT 1509 CR-156A Taxation-1','Amendment of schedule C','Notif','30/03/2010','2010')");

// Notifications of the next year begin here with nID 114 to 118, the same values the schedule rows
// take later. A query on nID 114 to 118 without a cType filter returns ten rows, two for each
// value.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(114,'114','Maharashtra Ordinance No VI of 2011','An Ordinance further to amend the MVAT ACT,2002 (Amendment to Sec 21 and 23)','Notif','09/03/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(115,'115','Maharashtra Ordinance No VII of 2011','An Ordinance further to amend the MVAT ACT,2002 (Amendment to Sec 88 and 89)','Notif','09/03/2011','2011')");
// Rule numbers such as '52A' and '83A' here, and '45A' in nID 105, have no row of their own,
// because rule rows use only the whole numbers 1 to 90. A link from this text to an inserted rule
// cannot resolve within this table.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(116,'116','VAT-1511 C R-44 Taxation-1 Dtd 17-3-2011','Amendment to Rule 17,18 and insertion of Rule 52A and 83A','Notif','17/03/2011','2011')");
// From here, dates inside cNo also appear in word forms: 'dated' with an ordinal day and a month
// name, or 'Dtd' with an unpadded hyphenated date as in the row before. cNo is not a dependable
// source for the date, and cDate is the field kept in one shape for these rows.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(117,'117','VAT-1511 C R-45 Taxation-1 dated 17th March 2011','Amendment to Rule 21 and Form 301','Notif','17/03/2011','2011')");
// This description begins with a non-breaking space. A plain Trim() in .NET does remove U+00A0,
// but SQL-side trimming or a prefix match may not.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(118,'118','VAT 1511 C R-45','\u00A0Amendment to Rule 21 (Marathi Corrigendum)','Notif','25/03/2011','2011')");

ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(119,'119','VAT 1511 C R-47 Taxation-1 Dated 30th March 2011','Amendment to A,C and D Schedule-Extention of Time Limit','Notif','30/03/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(120,'120','L A BILL NO XVII OF 2011','L.A. BILL as laid down before Legislative Assembly for its approval. The provisions shall come into effect on the date notified','Notif','08/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(121,'121','MAH ACT NO XV OF 2011','Maharashtra Tax Laws (Levy, Amendmend and Validation) Act, 2011 with Date of effect Notification for provisions of certain sections','Notif','21/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(122,'122','VAT 1511 C R 63 TAXATION-1 DATED 28 APRIL 2011','Date of effect of certain provisions of Mah. XV of 2011','Notif','28/04/2011','2011')");
// One row stands for a numbered range, '(1)to(6)', with one cDesc for all six, whereas nID 178 to
// 180 give each numbered item of another reference its own row. Counting notification rows
// therefore does not count the documents behind them.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(123,'123','VAT 1511 C R 54(1)to(6) Taxation-1 dated 27-04-11','Various Notifications as per Budget Speech 2011-12','Notif','27/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(124,'124','VAT-1511 C R-57 Taxation-1 dated 30th April 2011','Taxation of Liquor','Notif','30/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(125,'125','VAT C R 58 TAXATION-1 dated 29th April 2011','Maharashtra Value Added Tax Rules (Third Amd.)','Notif','29/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(126,'126','VAT-1511 C R-64 Taxation-1 dated 29th April 2011','Amendment to Canteen Stores Exemption Notification','Notif','29/04/2011','2011')");


// Some descriptions from here quote the notification's own wording at length, including an em dash
// in one of them. These are all ordinary characters inside the literal.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(127,'127','No VAT 1511 CR 86 Taxation-l','Government of Maharashtra hereby amends, Schedules C and D appended to the said Act, with effect from 00.00 hours of the 8 th July 2011','Notif','06/07/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(128,'128','No DC(A&R) VAT PWR(INV) 2006 3 AMD-6','delegation of  the powers to the Deputy Commissioner of Sales Tax','Notif','09/08/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(129,'129','No VAT 1511  CR 84 Taxation-1','Maharashtra Value Added Tax (Fourth Amendment) Rules, 2011.','Notif','13/09/2011','2011')");
// This cDate falls earlier in the year than the rows before it, while nID keeps rising. Within the
// notification group, nID order and date order part ways in several places, so a chronological
// list has to sort on parsed cDate.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(130,'130','No VAT 1510 CR- 164 Taxation-l','the Government of Maharashtra hereby amends Government Notification, Finance Department, No. VAT. 1509/ CR- 89/Taxation -1, dated the 5th November 2009 as follows, namely','Notif','14/01/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(131,'131','MAHARASHTRA ACT No VI OF 2011','An Act further to amend the Maharashtra Value Added ','Notif','03/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(132,'132','No VAT -1511 CR 56 Taxation 1','the Government of Maharashtra hereby amends the Government Notification, Finance Department, No. VAT. 1509/CR-89/ Taxation-1, dated the 5th November 2009, as follows, namely :—','Notif','20/06/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(133,'133','No VAT 1511 C R 94 Taxation-1','The branches of Oriental Bank of Commerce, Vijaya Bank and Andhra Bank in the State to be the Government treasury','Notif','22/07/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(134,'134','No VAT 1511 CR 96 Taxation 1','the Government of Maharashtra hereby amends the Government Notification Finance Department, No. VAT 1511/ C.R.57/ Taxation-1, dated the 30th April 2011, namely','Notif','25/10/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(135,'135','MAHARASHTRA ACT No VII OF 2011','An Act further to amend the Maharashtra Value Added  Tax Act, 2002.','Notif','03/04/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(136,'136','No VAT 1511 CR 139 Taxation 1','(1) The Maharashtra Value Added Tax (Fifth Amendment) Rules, 2011.','Notif','25/10/2011','2011')");


// This cDate has no zero padding on the day or month, as does the cDate of nID 145 and 146. A
// cDate can therefore be shorter than ten characters, and any fixed-position slicing of it would
// read the wrong parts.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(137,'137','MAHARASHTRA ACT No-VI OF 2011','MAHARASHTRA ACT No.VI OF 2011','Notif','3/4/2011','2011')");
// This row and nID 135 both name act number VII with the same date, as nID 137 and nID 131 do for
// VI. In each pair the cNo values differ only in a hyphen versus a space after 'No'. cDate is
// zero-padded in one row and not in the other, so string equality on cDate calls them different
// dates.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(138,'138','MAHARASHTRA ACT No-VII OF 2011','MAHARASHTRA ACT No.VII OF 2011','Notif','3/4/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(139,'139','No-VAT 1511-CR 84-Taxation-1','Maharashtra Value Added Tax (Fourth Amendment) Rules,2011','Notif','13/09/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(140,'140','No-VAT 1511-CR96-Taxation1','Amendment in the Government Notification,Finance Department,No.VAT 1511/C.R.57/Taxation-1,dated the 30th April 2011','Notif','25/10/2011','2011')");
// This row has the same cDesc as nID 140, with ' (2)' added to cNo, and nID 143 adds ' (3)'. nID
// 134, 140, 141 and 143 all carry 96 after 'CR' in cNo with the same cDate, so the suffix in cNo
// is what separates them.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(141,'141','No-VAT 1511-CR96-Taxation1 (2)','Amendment in the Government Notification,Finance Department,No.VAT 1511/C.R.57/Taxation-1,dated the 30th April 2011','Notif','25/10/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(142,'142','No-Sr-DC(A & R)-PWR-1006-2-(adm-3)-Adm-6','Amendment in  the Notification No.Sr.DC(A &R),/PWR/1006/2/Adm-3,dated 6th October 2007','Notif','02/12/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(143,'143','No-VAT 1511CR96Taxation1 (3)','Maharashtra Value Added Tax (Sixth Amendment)Rules,2011','Notif','25/10/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(144,'144','No-SR-D-C-(A and R)-PWR-1006-1(Adm-3)-ADM-6','amends he Notification No.SR.D.C.(A and R)/PWR/1/Adm-3/dated 6th October 2007','Notif','29/12/2011','2011')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(145,'145','No DC (A&R)VATPWR(INV)2006-3And-6','Delegate the powers and duties under sub-sections (3) and (4) of section 64 of the Maharashtra Value Added Tax Act, 2002 and rule 69 of the Maharashtra Value Added Tax Rules,2005, to the authorities','Notif','4/02/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(146,'146','No-PWR-2012-4-adm-8','Delegate the powers and duties under sub-sections(3)and (4) of section 64 of the Maharashtra Value Added Tax Act,2002','Notif','8/02/2012','2012')");

// This row has the same cDesc and the same date as nID 146, but the two cDate strings differ, one
// with an unpadded day and one padded. A text equality test on cDate therefore treats them as
// different days.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(147,'147','No-PWR2012-4-adm-8 (2)','Delegate the powers and duties under sub-sections(3)and (4) of section 64 of the Maharashtra Value Added Tax Act,2002','Notif','08/02/2012','2012')");
// Four hyphens sit inside 'Form----704', so a search for 'Form 704' or 'Form-704', the spellings
// used in circulars, does not find this row.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(148,'148','No-VAT-AMD-1011-1b-ADM-6','The Form of the Annexures to be filled by the dealers Who are required to submit Audit Report in Form----704','Notif','04/02/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(149,'149','No-VAT 1512-C-R- 12-Taxation-1','Maharashtra Value Added Tax (Amendment),Rules,2012','Notif','16/02/2012','2012')");
// This cDesc starts in lower case, as do several notification descriptions ('delegation', 'the
// Government', 'exempts'). Display code that wants a capital first letter has to add it itself.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(150,'150','NO-VAT 1512-CR 18-Taxation-1','exempts from payment of tax in excess of five per cent of the turnover of sales ,of motor spirits and petroleum products','Notif','29/02/2012','2012')");

// The five schedules reuse nID and cFileName 114 to 118, which notifications 114 to 118 already
// use, so only cType 'SCH' separates them. Schedules carry no date or year, which means a filter
// on any year value leaves them out.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(114,'114','SCH A','Schedule A','SCH','','')");
// Schedule rows set cNo to 'SCH' plus the letter and cDesc to 'Schedule' plus the same letter, so
// the letter is the text after the last space in either column. Circulars and notifications refer
// to schedules by letter alone ('Schedule C', 'schedule A and C', 'A,C and D'), and that letter is
// what finds the row here.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(115,'115','SCH B','Schedule B','SCH','','')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(116,'116','SCH C','Schedule C','SCH','','')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(117,'117','SCH D','Schedule D','SCH','','')");
// Five schedule rows, lettered A to E, make up the whole group, so a lookup by schedule letter has
// exactly these five targets.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(118,'118','SCH E','Schedule E','SCH','','')");

// Notifications resume at nID 160, so 151 to 159 are unused. Unlike circulars, notifications keep
// one rising nID across years and never restart at 1.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(160,'160','VAT 1512CR 43Taxation-1 dated 31 March 2012','VAT 1512/CR 43/Taxation-1','Notif','31/03/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(161,'161','VAT 1512CR 40Taxation-1 dated 31 March 2012','VAT 1512/CR 40/Taxation-1','Notif','31/03/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(162,'162','LA Bill NO XVII of 2012','LA Bill NO XVII of 2012','Notif','11/04/2012','2012')");
// In this run cNo drops the reference's separators altogether, as with 'JC(HQ)1VAT200597' for
// cDesc 'JC(HQ)1/VAT/2005/97'. Digits from different parts run together and cannot be split back
// without cDesc.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(163,'163','JC(HQ)1VAT200597 Dated 4th April 2012','JC(HQ)1/VAT/2005/97','Notif','04/04/2012','2012')");
// This row has the same reference as nID 161, with a later date. Its cDesc has a space after the
// second slash, so the two strings differ by that character even though they name one reference
// number.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(164,'164','VAT 1512CR 40 Taxation-1 dated 20th April 2012','VAT 1512/CR 40/ Taxation-1','Notif','20/04/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(165,'165','No VAT 1512CR 48 Taxation-1','No VAT 1512/CR 48/ Taxation-1','Notif','20/04/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(166,'166','VAT 1512CR 49 Taxation-1 dated 20th April, 2012','VAT 1512/CR 49/ Taxation-1','Notif','20/04/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(167,'167','No VAT 1512CR 55 Taxation-1','No VAT 1512/CR 55/ Taxation-1','Notif','25/04/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(168,'168','MAH ACT NO VIII OF 2012','MAH ACT NO VIII OF 2012','Notif','25/04/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(169,'169','VAT 1511CR-142(1)Taxation-1 dated 16th May 2012','VAT 1511/CR-142(1)/Taxation-1','Notif','16/05/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(170,'170','VAT 1512CR-62Taxation-1 dated 30th May 2012','VAT 1512/CR-62/Taxation-1','Notif','30/05/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(171,'171','VAT 1512CR-61Taxation-1 dated 1st June 2012','VAT 1512/CR-61/Taxation-1','Notif','01/06/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(172,'172','VAT 1512CR-46Taxation-1 dated 31st May 2012','VAT 1512/CR-46/Taxation-1','Notif','31/05/2012','2012')");
// cDesc equals nID 163's exactly. nID 189 has the same reference with a space after 'JC', so an
// exact match finds only two of the three.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(173,'173','JC(HQ)1VAT200597 Dated 22nd May 2012','JC(HQ)1/VAT/2005/97','Notif','22/05/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(174,'174','PFT.1012 C.R.29 Taxation-3 Date 14-June-2012','PFT.1012/ C.R.29/ Taxation-3','Notif','14/06/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(175,'175','No. VAT 1512CR-65Taxation-1 dated 4th July 2012','No. VAT 1512/CR-65/Taxation-1','Notif','04/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(176,'176','VAT 1512CR84Taxation-1 Dated 30th July, 2012','VAT 1512/CR84/Taxation-1','Notif','30/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(177,'177','DC (A and R)VATPWR(INV)20063Adm-8','DC (A and R)/VAT/PWR(INV)/2006/3/Adm-8','Notif','20/07/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(178,'178','VAT 1512CR 91(1)Taxation-1 dated 27 August 2012','VAT 1512/CR 91(1)/Taxation-1','Notif','27/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(179,'179','VAT 1512CR 91(2)Taxation-1 dated 27 August 2012','VAT 1512/CR 91(2)/Taxation-1','Notif','27/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(180,'180','VAT 1512CR 91(3)Taxation-1 dated 27 August 2012','VAT 1512/CR 91(3)/Taxation-1','Notif','27/08/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(181,'181','VAT-1512CR-139Taxation-1','VAT-1512/CR-139/Taxation-1','Notif','21/11/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(182,'182','JC(HQ)1MVAT2005157 (Adm-6) ADM 8','JC(HQ)1/MVAT/2005/157/ (Adm-6) ADM 8','Notif','19/10/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(183,'183','Sr. DC(A and R)PWR10061(Adm-3) ADM-8','Sr. DC(A and R)/PWR/1006/1/(Adm-3)','Notif','05/11/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(184,'184','DC(A and R)PWRJURIS-20122ADM-8','DC(A and R)/PWR/JURIS-2012/2/ADM-8','Notif','06/11/2012','2012')");
// cDesc is the same as nID 184's, while cNo differs, so cNo is the column that keeps these two
// rows apart.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(185,'185','DC(A and R)PWRJURIS-20121ADM-8 413','DC(A and R)/PWR/JURIS-2012/2/ADM-8','Notif','06/11/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(186,'186','PWR-20122ADM-8 dated 22nd June 2012','PWR-2012/2/ADM-8','Notif','22/06/2012','2012')");
// nID moves from 186 to 188 here and later from 189 to 191, so 187 and 190 have no notification
// row.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(188,'188','VATAMD-10121BAdm-8 dt. 20th November 2012','VAT/AMD-1012/1B/Adm-8','Notif','20/11/2012','2012')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(189,'189','JC (HQ)1VAT200597 dt. 30th April 2012.','JC (HQ)1/VAT/2005/97','Notif','30/04/2012','2012')");
// Notification rows for a later year follow in the same nID run, with cYear being the only marker
// of the year change.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(191,'191','D.C. (A AND R)VATPWR(INV)20063Adm-8','D.C. (A AND R)/VAT/PWR(INV)/2006/3/Adm-8','Notif','04/01/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(192,'192','No. VAT.1512CR-149Taxation.-1','No. VAT.1512/CR-149/Taxation.-1','Notif','20/02/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(193,'193','Maharahstra Ordinance No. V of 2013','Maharahstra Ordinance No. V of 2013','Notif','02/03/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(194,'194','VAT-1513CR-46(1)Taxation.-1','VAT-1513/CR-46(1)/Taxation.-1','Notif','30/03/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(195,'195','JC(HQ)1VAT CELL2005153ADM-(3)8','JC(HQ)1/VAT CELL/2005/153/ADM-(3)8','Notif','29/01/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(196,'196','VAT.1513CR 46(7)Taxation -1 dt. 4th April 2013','VAT.1513/CR 46(7)/Taxation -1','Notif','04/04/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(197,'197','DC (A and R)VATPWR(INV)20096(5)ADM-8','DC (A and R)/VAT/PWR(INV)/2009/6(5)/ADM-8','Notif','02/02/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(198,'198','LA BILL XI OF 2013','LA BILL XI OF 2013','Notif','05/04/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(199,'199','LA BILL NO I of 2013 dated 29th March 2013','LA BILL NO I of 2013','Notif','19/03/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(200,'200','Maharashtra Act No. IV of 2013','Maharashtra Act No. IV of 2013','Notif','12/04/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(201,'201','Maharashtra Act No. VIII of 2013','Maharashtra Act No. VIII of 2013','Notif','20/04/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(202,'202','No. VAT 1513CR-57Taxation-1','No. VAT 1513/CR-57/Taxation-1','Notif','25/04/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(203,'203','VAT-1513CR 46Taxation-1 dated 26th April 2013','VAT-1513/CR 46/Taxation-1','Notif','26/04/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(204,'204','VAT 1512CR 115Taxation.-1 dated 16th May 2013','VAT 1512/CR 115/Taxation.-1','Notif','16/05/2013','2013')");
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(205,'205','VAT 1513CR 61Taxation.-1 dated 21st May 2013','VAT 1513/CR 61/Taxation.-1','Notif','21/05/2013','2013')");
// With the next insert the notification group reaches 189 rows. Together with 90 rules, 98 act
// sections, 148 circulars and 5 schedules, that makes 530 rows in all. The 148 circulars split by
// year group as 42, 38, 22, 14, 29 and 3.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(206,'206','DC (ACT AND RULE)PWR10062ADM-(3) 8','DC (ACT AND RULE)/PWR/1006/2/ADM-(3) 8','Notif','21/05/2013','2013')");
// This is the last insert. The closing '}}' that follows ends both the if block and the method.
ob.Execute("insert into tblVATTaxRulesAct(nID,cFileName,cNo,cDesc,cType,cDate,cYear)values(207,'207','Sr. D.C.(A and R)PWR100634ADM-(3)8','Sr. D.C./(A and R)/PWR/1006/3/4/ADM-(3)8','Notif','03/05/2013','2013')");
}}       
        #endregion

    }
}
