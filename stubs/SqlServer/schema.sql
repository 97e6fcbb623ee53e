-- Database of the SQL Server stand-in: the tables the service's stored procedures work on, and
-- one PostgreSQL function for every procedure it calls (same name, same parameter names).
-- A function returning integer gives the RETURN value, void only success, a table the result set.

-- Documents and their files (paths under EDir)
CREATE TABLE gxEvrak (
    id serial PRIMARY KEY,
    EvrakTuruID smallint NOT NULL DEFAULT 1,
    EvrakKonu text NOT NULL DEFAULT '',
    EvrakNo text NOT NULL DEFAULT '',
    EvrakTarihi date NOT NULL DEFAULT current_date,
    archived boolean NOT NULL DEFAULT false
);

CREATE SEQUENCE gxDosyaEkleri_seq;

CREATE TABLE gxDosyaEkleri (
    id integer PRIMARY KEY DEFAULT nextval('gxDosyaEkleri_seq'),
    gxEvrakID integer NOT NULL REFERENCES gxEvrak,
    rc_type smallint NOT NULL DEFAULT 1,
    name text NOT NULL,
    path text NOT NULL,
    indexed boolean NOT NULL DEFAULT false
);

-- Mail and SMS settings: one row a mailbox / SMS account, cnfvers raised on every change
CREATE TABLE SmsEmailCnf (
    id serial PRIMARY KEY,
    cnfvers integer NOT NULL DEFAULT 1,
    RecvON boolean NOT NULL DEFAULT false,
    SendEmailOn boolean NOT NULL DEFAULT false,
    Emlusername text NOT NULL DEFAULT '',
    Emluserpwd text NOT NULL DEFAULT '',
    Emladress text NOT NULL DEFAULT '',
    Emlserverport smallint NOT NULL DEFAULT 25,
    Emlsenderdisplayname text NOT NULL DEFAULT '',
    Emltemplate text NOT NULL DEFAULT '',
    MaxRetry smallint NOT NULL DEFAULT 3,
    EmlHostname text NOT NULL DEFAULT '',
    EmlSendssl boolean NOT NULL DEFAULT false,
    IncomingHostname text NOT NULL DEFAULT '',
    IncomingPort integer NOT NULL DEFAULT 110,
    Incomingssl boolean NOT NULL DEFAULT false,
    EmlCopy boolean NOT NULL DEFAULT false,
    SendSmsOn boolean NOT NULL DEFAULT false,
    Smsusername text NOT NULL DEFAULT '',
    Smsuserpwd text NOT NULL DEFAULT '',
    Smspostadress text NOT NULL DEFAULT '',
    Smsminamount smallint NOT NULL DEFAULT 0,
    Smstemplate text NOT NULL DEFAULT '',
    Smstemplate2 text NOT NULL DEFAULT '',
    SendSmsOn2 boolean NOT NULL DEFAULT false,
    Orginator text NOT NULL DEFAULT ''
);

-- Outgoing mails (tblType 2) and SMS (tblType 1); status 0 queued, 1 sent, 2 not sent
CREATE TABLE SmsEmail (
    recordID serial PRIMARY KEY,
    Rid integer NOT NULL,
    tblType smallint NOT NULL,
    EvrakID integer NOT NULL REFERENCES gxEvrak,
    record_type smallint NOT NULL DEFAULT 1,
    gsmEml text NOT NULL,
    kime text NOT NULL DEFAULT '',
    privateSubject text NOT NULL DEFAULT '',
    privateBody text NOT NULL DEFAULT '',
    cnfid integer NOT NULL REFERENCES SmsEmailCnf,
    infox boolean NOT NULL DEFAULT false,
    status smallint NOT NULL DEFAULT 0,
    sendErr boolean,
    xLog text,
    sentCnf integer
);

CREATE FUNCTION rcSmsEmail(tblType integer) RETURNS integer LANGUAGE sql AS $$
    SELECT count(*)::integer FROM SmsEmail WHERE SmsEmail.tblType = $1 AND status = 0
$$;

CREATE FUNCTION sSmsEmail(tblType integer, lastcnf integer DEFAULT NULL)
RETURNS TABLE (Rid integer, EvrakID integer, EvrakTuruID smallint, recordID integer, record_type smallint,
               gsmEml text, kime text, EvrakKonu text, EvrakNo text, EvrakTarihi text, privateSubject text,
               privateBody text, cnfid integer, cnfvers integer, infox boolean) LANGUAGE sql AS $$
    SELECT s.Rid, s.EvrakID, e.EvrakTuruID, s.recordID, s.record_type, s.gsmEml, s.kime, e.EvrakKonu,
           e.EvrakNo, to_char(e.EvrakTarihi, 'DD.MM.YYYY'), s.privateSubject, s.privateBody, s.cnfid,
           c.cnfvers, s.infox
    FROM SmsEmail s JOIN gxEvrak e ON e.id = s.EvrakID JOIN SmsEmailCnf c ON c.id = s.cnfid
    WHERE s.tblType = $1 AND s.status = 0
    ORDER BY s.recordID
    LIMIT 1
$$;

CREATE FUNCTION sSmsEmail2xFiles(EvrakID integer, rcid integer, rc_type integer)
RETURNS TABLE (name text, path text) LANGUAGE sql AS $$
    SELECT f.name, f.path FROM gxDosyaEkleri f WHERE f.gxEvrakID = $1 AND f.rc_type = $3 ORDER BY f.id
$$;

CREATE FUNCTION uSmsEmail2x(tblType integer, recordID integer, sendErr boolean, xLog text, cnfId integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE SmsEmail SET status = CASE WHEN $3 THEN 2 ELSE 1 END, sendErr = $3, xLog = $4, sentCnf = $5
    WHERE SmsEmail.recordID = $2 AND SmsEmail.tblType = $1
$$;

CREATE FUNCTION sEmlCnf2(rid integer)
RETURNS TABLE (SendEmailOn boolean, Emlusername text, Emluserpwd text, Emladress text, Emlserverport smallint,
               Emlsenderdisplayname text, Emltemplate text, MaxRetry smallint, EmlHostname text,
               cnfvers integer, EmlSendssl boolean) LANGUAGE sql AS $$
    SELECT c.SendEmailOn, c.Emlusername, c.Emluserpwd, c.Emladress, c.Emlserverport, c.Emlsenderdisplayname,
           c.Emltemplate, c.MaxRetry, c.EmlHostname, c.cnfvers, c.EmlSendssl
    FROM SmsEmailCnf c WHERE c.id = $1
$$;

CREATE FUNCTION sSmsCnf1(rid integer)
RETURNS TABLE (SendSmsOn boolean, Smsusername text, Smsuserpwd text, Smspostadress text, Smsminamount smallint,
               Smstemplate text, Smstemplate2 text, SendSmsOn2 boolean, MaxRetry smallint, cnfvers integer,
               Orginator text) LANGUAGE sql AS $$
    SELECT c.SendSmsOn, c.Smsusername, c.Smsuserpwd, c.Smspostadress, c.Smsminamount, c.Smstemplate,
           c.Smstemplate2, c.SendSmsOn2, c.MaxRetry, c.cnfvers, c.Orginator
    FROM SmsEmailCnf c WHERE c.id = $1
$$;

-- Incoming mail
CREATE FUNCTION sSmsEmailCnf2AllRIDandRecvON() RETURNS TABLE (id integer, cnfvers integer) LANGUAGE sql AS $$
    SELECT c.id, c.cnfvers FROM SmsEmailCnf c WHERE c.RecvON ORDER BY c.id
$$;

CREATE FUNCTION sEmlCnf2x(rid integer)
RETURNS TABLE (cnfvers integer, Emlusername text, Emluserpwd text, MaxRetry smallint, IncomingHostname text,
               IncomingPort integer, Incomingssl boolean, EmlCopy boolean) LANGUAGE sql AS $$
    SELECT c.cnfvers, c.Emlusername, c.Emluserpwd, c.MaxRetry, c.IncomingHostname, c.IncomingPort,
           c.Incomingssl, c.EmlCopy
    FROM SmsEmailCnf c WHERE c.id = $1
$$;

CREATE TABLE InboxMail (
    id serial PRIMARY KEY,
    MailConfigID integer NOT NULL REFERENCES SmsEmailCnf,
    UniqueID text NOT NULL,
    FromAddress text, FromDisplayName text, ToAddress text, ToDisplayName text, ToList text,
    Subjectx text, ReplyToAddress text, ReplyToDisplayName text, ReplyToList text,
    DeliveryDate timestamp, DeliveryTime text, Priorityx integer, BCCList text, CCList text, Others text,
    saved boolean NOT NULL DEFAULT false
);

CREATE TABLE InboxMailFile (
    DetailId integer PRIMARY KEY,
    MailID integer NOT NULL REFERENCES InboxMail ON DELETE CASCADE,
    FileNameMD5 text NOT NULL,
    FileNamex text NOT NULL,
    FileSize integer NOT NULL,
    FileExtension text NOT NULL,
    isbody boolean NOT NULL
);

CREATE FUNCTION cInboxMailUniqueMessageControl(MailConfigID integer, UniqueID text) RETURNS integer LANGUAGE sql AS $$
    SELECT count(*)::integer FROM InboxMail m WHERE m.MailConfigID = $1 AND m.UniqueID = $2
$$;

CREATE FUNCTION dInboxMailRollBack(MailConfigID integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
    DELETE FROM InboxMail m WHERE NOT m.saved AND ($1 IS NULL OR m.MailConfigID = $1)
$$;

CREATE FUNCTION uInboxMailSaveBreakRollBack(MailID integer) RETURNS void LANGUAGE sql AS $$
    UPDATE InboxMail SET saved = true WHERE id = $1
$$;

CREATE FUNCTION getRef_gxDosyaEkleri() RETURNS integer LANGUAGE sql AS $$
    SELECT nextval('gxDosyaEkleri_seq')::integer
$$;

CREATE FUNCTION iInboxMailFileAttach(DetailId integer, MailID integer, FileNameMD5 text, FileNamex text,
                                     FileSize integer, FileExtension text, isbody boolean) RETURNS void LANGUAGE sql AS $$
    INSERT INTO InboxMailFile VALUES ($1, $2, $3, $4, $5, $6, $7)
$$;

-- The new mail's id; -2 when the mailbox already holds the mail, -3 for an unknown mailbox.
CREATE FUNCTION iInboxMail(MailConfigID integer, UniqueID text, FromAddress text, FromDisplayName text,
                           ToAddress text, ToDisplayName text, ToList text, Subjectx text, ReplyToAddress text,
                           ReplyToDisplayName text, ReplyToList text, DeliveryDate timestamp, DeliveryTime text,
                           Priorityx integer, BCCList text, CCList text, Others text) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    new_id integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM SmsEmailCnf c WHERE c.id = $1) THEN
        RETURN -3;
    END IF;
    IF EXISTS (SELECT 1 FROM InboxMail m WHERE m.MailConfigID = $1 AND m.UniqueID = $2 AND m.saved) THEN
        RETURN -2;
    END IF;
    INSERT INTO InboxMail (MailConfigID, UniqueID, FromAddress, FromDisplayName, ToAddress, ToDisplayName, ToList,
                           Subjectx, ReplyToAddress, ReplyToDisplayName, ReplyToList, DeliveryDate, DeliveryTime,
                           Priorityx, BCCList, CCList, Others)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17)
    RETURNING id INTO new_id;
    RETURN new_id;
END
$$;

-- Liquidation (retention) plans: status 0 waiting, 1 closed
CREATE TABLE TasfiyePlani (
    id serial PRIMARY KEY,
    rc_type smallint NOT NULL DEFAULT 1,
    actionId smallint NOT NULL,
    ReportFileName text NOT NULL,
    usrid integer NOT NULL DEFAULT 0,
    userIP text NOT NULL DEFAULT '',
    status smallint NOT NULL DEFAULT 0
);

CREATE TABLE TasfiyePlaniDetay (
    planId integer NOT NULL REFERENCES TasfiyePlani,
    gxEvrakID integer NOT NULL REFERENCES gxEvrak,
    done boolean NOT NULL DEFAULT false,
    doneBy integer,
    doneIP text,
    doneAt timestamp,
    PRIMARY KEY (planId, gxEvrakID)
);

CREATE FUNCTION cTasfiyePlanlariProgram() RETURNS integer LANGUAGE sql AS $$
    SELECT coalesce(min(p.id), 0) FROM TasfiyePlani p WHERE p.status = 0
$$;

CREATE FUNCTION sTasfiyePlanlariProgram(recid integer)
RETURNS TABLE (rc_type smallint, actionId smallint, ReportFileName text, xDocCount integer, usrid integer, userIP text)
LANGUAGE sql AS $$
    SELECT p.rc_type, p.actionId, p.ReportFileName,
           (SELECT count(*)::integer FROM TasfiyePlaniDetay d WHERE d.planId = p.id AND NOT d.done), p.usrid, p.userIP
    FROM TasfiyePlani p WHERE p.id = $1
$$;

CREATE FUNCTION sTasfiyePlanlariProgram2(recid integer, rc_type integer) RETURNS TABLE (gxEvrakID integer) LANGUAGE sql AS $$
    SELECT d.gxEvrakID FROM TasfiyePlaniDetay d JOIN TasfiyePlani p ON p.id = d.planId
    WHERE d.planId = $1 AND p.rc_type = $2 AND NOT d.done ORDER BY d.gxEvrakID
$$;

CREATE FUNCTION sTasfiyePlanlariProgramDetay(rc_type integer, gxEvrakID integer) RETURNS TABLE (path text) LANGUAGE sql AS $$
    SELECT f.path FROM gxDosyaEkleri f WHERE f.rc_type = $1 AND f.gxEvrakID = $2 ORDER BY f.id
$$;

CREATE FUNCTION sTasfiyePlanlariProgramDetay2(rc_type integer, gxEvrakID integer) RETURNS void LANGUAGE sql AS $$
    UPDATE gxEvrak SET archived = true WHERE id = $2 AND EvrakTuruID = $1
$$;

CREATE FUNCTION uTasfiyePlanlariProgramDetay(recid integer, rc_type integer, gxEvrakID integer, usrid integer, userIP text)
RETURNS void LANGUAGE sql AS $$
    UPDATE TasfiyePlaniDetay SET done = true, doneBy = $4, doneIP = $5, doneAt = now()
    WHERE planId = $1 AND TasfiyePlaniDetay.gxEvrakID = $3
$$;

CREATE FUNCTION uTasfiyePlanlariProgram(recid integer) RETURNS void LANGUAGE sql AS $$
    UPDATE TasfiyePlani SET status = 1 WHERE id = $1
$$;

-- Backup settings and the database's own backup
CREATE TABLE BackupInfo (
    ID serial PRIMARY KEY,
    isActive boolean NOT NULL DEFAULT true,
    startTime timestamp NOT NULL DEFAULT '1900-01-01 00:00',
    finishTime timestamp NOT NULL DEFAULT '1900-01-01 23:59',
    yil smallint NOT NULL DEFAULT 0,
    ay smallint NOT NULL DEFAULT 0,
    gun smallint NOT NULL DEFAULT 0,
    pzt boolean NOT NULL DEFAULT true, sal boolean NOT NULL DEFAULT true, car boolean NOT NULL DEFAULT true,
    per boolean NOT NULL DEFAULT true, cum boolean NOT NULL DEFAULT true, cmt boolean NOT NULL DEFAULT true,
    pzr boolean NOT NULL DEFAULT true,
    useZIP boolean NOT NULL DEFAULT false,
    compLevel smallint NOT NULL DEFAULT 6,
    PWD text NOT NULL DEFAULT '',
    controlSHA boolean NOT NULL DEFAULT false,
    threadCount smallint NOT NULL DEFAULT 1,
    destination text NOT NULL,
    filename text NOT NULL DEFAULT 'backup_@yyyy@MM@dd',
    destRemote text NOT NULL DEFAULT '',
    destUsername text NOT NULL DEFAULT '',
    destPassword text NOT NULL DEFAULT '',
    cnfvers integer NOT NULL DEFAULT 1
);

CREATE TABLE EdysBackupLog (
    id serial PRIMARY KEY,
    backupFile text NOT NULL,
    logText text,
    backupBegin timestamp,
    FileCount1 integer,
    FileSize1 bigint,
    written timestamp NOT NULL DEFAULT now()
);

CREATE FUNCTION sBackupInfoVersion() RETURNS TABLE (ID integer, cnfvers integer) LANGUAGE sql AS $$
    SELECT b.ID, b.cnfvers FROM BackupInfo b ORDER BY b.ID
$$;

CREATE FUNCTION sBackupInfo(cnfId integer)
RETURNS TABLE (ID integer, isActive boolean, startTime timestamp, finishTime timestamp, yil smallint, ay smallint,
               gun smallint, pzt boolean, sal boolean, car boolean, per boolean, cum boolean, cmt boolean, pzr boolean,
               useZIP boolean, compLevel smallint, PWD text, controlSHA boolean, threadCount smallint,
               destination text, filename text, destRemote text, destUsername text, destPassword text,
               cnfvers integer) LANGUAGE sql AS $$
    SELECT b.ID, b.isActive, b.startTime, b.finishTime, b.yil, b.ay, b.gun, b.pzt, b.sal, b.car, b.per, b.cum,
           b.cmt, b.pzr, b.useZIP, b.compLevel, b.PWD, b.controlSHA, b.threadCount, b.destination, b.filename,
           b.destRemote, b.destUsername, b.destPassword, b.cnfvers
    FROM BackupInfo b WHERE b.ID = $1
$$;

-- Logs the backup and writes a dump of the database (each table's rows as JSON lines) at backupFile.
CREATE FUNCTION iEdysBackup(backupFile text, logText text, backupBegin timestamp, FileCount1 integer, FileSize1 bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    tbl text;
BEGIN
    INSERT INTO EdysBackupLog (backupFile, logText, backupBegin, FileCount1, FileSize1) VALUES ($1, $2, $3, $4, $5);
    CREATE TEMP TABLE backup_dump (n serial, line text) ON COMMIT DROP;
    FOR tbl IN SELECT tablename FROM pg_tables WHERE schemaname = 'public' ORDER BY tablename LOOP
        INSERT INTO backup_dump (line) VALUES ('-- ' || tbl);
        EXECUTE format('INSERT INTO backup_dump (line) SELECT row_to_json(t)::text FROM %I t', tbl);
    END LOOP;
    EXECUTE format('COPY (SELECT line FROM backup_dump ORDER BY n) TO %L WITH (FORMAT csv, DELIMITER E''\x02'', QUOTE E''\x01'')', $1);
END
$$;

-- Signature files waiting for their check (RecordStatus 1 waiting, 2 valid, 3 not valid)
CREATE TABLE xfilesdetail (
    signFileName text PRIMARY KEY,
    RecordStatus smallint NOT NULL DEFAULT 1,
    RetryCount integer NOT NULL DEFAULT 0
);

CREATE FUNCTION ses_xfiles_detail4() RETURNS TABLE (signFileName text) LANGUAGE sql AS $$
    SELECT x.signFileName FROM xfilesdetail x WHERE x.RecordStatus = 1 AND x.RetryCount < 5 ORDER BY x.signFileName
$$;

CREATE FUNCTION ues_xfilesdetailRecordStatus(signFileName text, Status integer) RETURNS void LANGUAGE sql AS $$
    UPDATE xfilesdetail SET RecordStatus = $2 WHERE xfilesdetail.signFileName = $1
$$;

CREATE FUNCTION ues_xfilesdetailRetryCount(signFileName text) RETURNS void LANGUAGE sql AS $$
    UPDATE xfilesdetail SET RetryCount = RetryCount + 1 WHERE xfilesdetail.signFileName = $1
$$;

-- Document index: the words of each file, written by the indexer
CREATE TABLE IndexKelime (
    DosyaID integer NOT NULL REFERENCES gxDosyaEkleri,
    Kelime text NOT NULL
);

CREATE FUNCTION sIndexBekleyenDosyalar() RETURNS TABLE (id integer, path text) LANGUAGE sql AS $$
    SELECT f.id, f.path FROM gxDosyaEkleri f WHERE NOT f.indexed ORDER BY f.id
$$;

-- Kelimeler: the file's words, one a line (empty: none).
CREATE FUNCTION iIndexKelimeler(DosyaID integer, Kelimeler text) RETURNS void LANGUAGE sql AS $$
    DELETE FROM IndexKelime WHERE IndexKelime.DosyaID = $1;
    INSERT INTO IndexKelime (DosyaID, Kelime) SELECT $1, w FROM unnest(string_to_array(nullif($2, ''), E'\n')) AS w;
    UPDATE gxDosyaEkleri SET indexed = true WHERE id = $1;
$$;

-- Faxes received by the document server stand-in
CREATE TABLE FaxGelen (
    id serial PRIMARY KEY,
    flName text NOT NULL,
    path text NOT NULL,
    size integer NOT NULL,
    received timestamp NOT NULL DEFAULT now()
);

CREATE FUNCTION iFaxGelen(flName text, path text, size integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO FaxGelen (flName, path, size) VALUES ($1, $2, $3) RETURNING id
$$;

-- Users of the add-ins and the outgoing documents they send (document server stand-in)
CREATE TABLE Kullanici (
    username text PRIMARY KEY,
    sifre text NOT NULL  -- SHA-256 of the password, lowercase hex
);

CREATE TABLE EvrakNoSayac (
    yil integer PRIMARY KEY,
    sonNo integer NOT NULL
);

CREATE TABLE GidenEvrak (
    id serial PRIMARY KEY,
    username text NOT NULL,
    evrakNo text NOT NULL,
    konuId integer,
    konu text,
    konuEx text,
    kime text,
    aciklama text,
    kayit timestamp NOT NULL DEFAULT now()
);

CREATE TABLE GidenEvrakDosya (
    evrakId integer NOT NULL REFERENCES GidenEvrak,
    dosyaAdi text NOT NULL,
    path text NOT NULL,
    anayazi boolean NOT NULL
);

-- 1 when the user's password hash matches, else 0
CREATE FUNCTION cKullaniciGiris(username text, sifre text) RETURNS integer LANGUAGE sql AS $$
    SELECT count(*)::integer FROM Kullanici k WHERE k.username = $1 AND k.sifre = $2
$$;

-- The next document number of this year
CREATE FUNCTION getEvrakNoYeni(KalemId text, konuId integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO EvrakNoSayac AS s (yil, sonNo) VALUES (extract(year FROM now())::integer, 1)
    ON CONFLICT (yil) DO UPDATE SET sonNo = s.sonNo + 1
    RETURNING sonNo
$$;

CREATE FUNCTION iGidenEvrak(username text, evrakNo text, konuId integer, konu text, konuEx text, kime text, aciklama text)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO GidenEvrak (username, evrakNo, konuId, konu, konuEx, kime, aciklama) VALUES ($1, $2, $3, $4, $5, $6, $7) RETURNING id
$$;

CREATE FUNCTION iGidenEvrakDosya(evrakId integer, dosyaAdi text, path text, anayazi boolean) RETURNS void LANGUAGE sql AS $$
    INSERT INTO GidenEvrakDosya VALUES ($1, $2, $3, $4)
$$;
