-- 004 GalmeVan.Charts: concluded agreements and the three functions its TableAdapters call.
-- Loaded again on every start-db.sh run: the sample agreements are dated from the day of loading.
SET client_min_messages = warning;
DROP FUNCTION IF EXISTS fnChartContractsForPeriod(timestamp, timestamp);
DROP FUNCTION IF EXISTS fnChartForPeriod(timestamp, timestamp);
DROP FUNCTION IF EXISTS fnGetContractQuotesForCandleSTicksChart(bigint, timestamp, timestamp, integer, integer, timestamp);
DROP TABLE IF EXISTS "Agreements";
DROP TABLE IF EXISTS "Contracts";

CREATE TABLE "Contracts" (
    "ContractID"   bigint PRIMARY KEY,
    "ContractCode" varchar(50) NOT NULL,
    "ContractName" varchar(200) NOT NULL
);

CREATE TABLE "Agreements" (
    "AgreementID" bigserial PRIMARY KEY,
    "ContractID"  bigint NOT NULL REFERENCES "Contracts",
    "AgreeDate"   timestamp NOT NULL,
    "Price"       numeric(18,4) NOT NULL,
    "Qty"         bigint NOT NULL
);
CREATE INDEX ON "Agreements" ("ContractID", "AgreeDate");

-- Contracts with agreements in [dtStart, dtEnd).
CREATE FUNCTION fnChartContractsForPeriod(dtStart timestamp, dtEnd timestamp)
RETURNS TABLE ("ContractID" bigint, "ContractCode" varchar, "ContractName" varchar) LANGUAGE sql STABLE AS $$
    SELECT c."ContractID", c."ContractCode", c."ContractName" FROM "Contracts" c
    WHERE EXISTS (SELECT 1 FROM "Agreements" a WHERE a."ContractID" = c."ContractID"
                  AND a."AgreeDate" >= dtStart AND a."AgreeDate" < dtEnd)
    ORDER BY c."ContractCode";
$$;

-- Trade volume per contract and day in [dtStart, dtEnd): quantity and money.
CREATE FUNCTION fnChartForPeriod(dtStart timestamp, dtEnd timestamp)
RETURNS TABLE ("ContractID" bigint, "ContractCode" varchar, "Dt" timestamp, "Qty" bigint, "AgreeSum" numeric) LANGUAGE sql STABLE AS $$
    SELECT c."ContractID", c."ContractCode", date_trunc('day', a."AgreeDate"), sum(a."Qty")::bigint, sum(a."Price" * a."Qty")
    FROM "Agreements" a JOIN "Contracts" c ON c."ContractID" = a."ContractID"
    WHERE a."AgreeDate" >= dtStart AND a."AgreeDate" < dtEnd
    GROUP BY c."ContractID", c."ContractCode", date_trunc('day', a."AgreeDate")
    ORDER BY c."ContractID", 3;
$$;

-- Candles of one contract in [dtStart, dtEnd), each nInterval minutes (nIntervalType 0), hours (1)
-- or days (2) long; Dt is the candle's start. Only agreements from dtLastReceivedDate on: the last candle
-- received comes again whole, as it may have grown since.
CREATE FUNCTION fnGetContractQuotesForCandleSTicksChart(nContractID bigint, dtStart timestamp, dtEnd timestamp,
    nIntervalType integer, nInterval integer, dtLastReceivedDate timestamp)
RETURNS TABLE ("ContractID" bigint, "Dt" timestamp, "PriceOpen" numeric, "PriceHigh" numeric, "PriceLow" numeric,
    "PriceClose" numeric, "Qty" bigint) LANGUAGE sql STABLE AS $$
    SELECT nContractID, t."Dt",
           (array_agg(t."Price" ORDER BY t."AgreeDate", t."AgreementID"))[1], max(t."Price"), min(t."Price"),
           (array_agg(t."Price" ORDER BY t."AgreeDate" DESC, t."AgreementID" DESC))[1], sum(t."Qty")::bigint
    FROM (SELECT a.*, date_bin(greatest(nInterval, 1) * CASE nIntervalType WHEN 0 THEN interval '1 minute'
                 WHEN 1 THEN interval '1 hour' ELSE interval '1 day' END, a."AgreeDate", timestamp '2000-01-01') AS "Dt"
          FROM "Agreements" a
          WHERE a."ContractID" = nContractID AND a."AgreeDate" >= dtStart AND a."AgreeDate" < dtEnd
            AND a."AgreeDate" >= dtLastReceivedDate) t
    GROUP BY t."Dt"
    ORDER BY t."Dt";
$$;

INSERT INTO "Contracts" VALUES
    (1, 'UX-12.26', 'Ф''ючерс на індекс українських акцій'),
    (2, 'USD-12.26', 'Ф''ючерс на курс долара США'),
    (3, 'GOLD-12.26', 'Ф''ючерс на золото');

INSERT INTO "Agreements" ("ContractID", "AgreeDate", "Price", "Qty")
SELECT c, current_date + d * interval '1 day' + t::interval, p, q FROM (VALUES
    (1, -2, '10:00', 100, 5), (1, -2, '11:00', 102, 3), (1, -1, '10:05', 101, 4),
    (1, 0, '10:01', 100, 2), (1, 0, '10:07', 105, 1), (1, 0, '10:09', 99, 4), (1, 0, '10:14', 103, 3),
    (1, 0, '10:20', 104, 2), (1, 0, '10:47', 106, 5),
    (2, -1, '12:00', 27.5, 10), (2, 0, '11:00', 27.6, 20),
    (3, -40, '10:00', 50, 1)) v(c, d, t, p, q);
