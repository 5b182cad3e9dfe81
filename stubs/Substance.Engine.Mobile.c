/* Stand-in for the native engine Substance.Engine.Mobile: it keeps what it is given and renders nothing. */
#include <stdlib.h>
#include <string.h>

typedef struct Entry
{
	char *name;
	void *values;
	unsigned size;
	struct Entry *next;
} Entry;

typedef struct Graph
{
	Entry *inputs;
	char *preset;
	struct Graph *source;
	int duplicates;
	int removed;
	struct Graph *next;
} Graph;

static void (*createGraph)(void *substanceObject, void *graphHandle, unsigned graphIndex);
static Entry *assets;
static Graph *graphs;
static unsigned runs;

static char *Copy(const char *text)
{
	return strcpy(malloc(strlen(text) + 1), text);
}

static Entry **Find(Entry **list, const char *name)
{
	while (*list && strcmp((*list)->name, name))
		list = &(*list)->next;
	return list;
}

static Entry *Keep(Entry **list, const char *name)
{
	Entry **entry = Find(list, name);
	if (!*entry)
	{
		*entry = calloc(1, sizeof(Entry));
		(*entry)->name = Copy(name);
	}
	return *entry;
}

static Graph *NewGraph(void)
{
	Graph *graph = calloc(1, sizeof(Graph));
	graph->next = graphs;
	return graphs = graph;
}

static void KeepValues(Graph *graph, const char *name, const void *values, unsigned size)
{
	Entry *input = Keep(&graph->inputs, name);
	free(input->values);
	input->values = memcpy(malloc(size), values, size);
	input->size = size;
}

static void ReadValues(Graph *graph, const char *name, void *values, unsigned size)
{
	Entry *input = *Find(&graph->inputs, name);
	memset(values, 0, size);
	if (input && input->values)
		memcpy(values, input->values, input->size < size ? input->size : size);
}

void *cppHello(void)
{
	return Copy("Hello from the Substance.Engine.Mobile stand-in");
}

void *cppGetEngineVersion(void)
{
	return Copy("Substance.Engine.Mobile stand-in 0.0");
}

void *cppGetChannelNames(void)
{
	return Copy("");
}

void cppFreeMemory(void *pointer)
{
	free(pointer);
}

void cppInitSubstance(const char *applicationDataPath, int pTextureClampExposant)
{
}

void cppSetCallbacks(void *log, void *texture, void *numerical, void *graphInitialized)
{
}

void cppSetCreateSubstanceGraphCallbackEditorPtr(void *fp)
{
	createGraph = fp;
}

int cppLoadSubstance(const char *pAssetPath, void *array, int size, void *assetCtx, void *substanceObject, unsigned *graphIndices, const char **graphPrototypeNames, const char **graphLabels, int *graphFormats, int *normalFormats, unsigned numGraphIndices, int rawOverride, int pPipeline)
{
	Keep(&assets, pAssetPath);
	for (unsigned i = 0; i < numGraphIndices; i++)
		createGraph(substanceObject, NewGraph(), graphIndices[i]);
	return 0;
}

void *cppListAssets(void)
{
	char *list = Copy("");
	for (Entry *asset = assets; asset; asset = asset->next)
		strcat(strcat(list = realloc(list, strlen(list) + strlen(asset->name) + 2), asset->name), "\n");
	return list;
}

int cppMoveAsset(const char *pFromAssetPath, const char *pToAssetPath)
{
	Entry *asset = *Find(&assets, pFromAssetPath);
	if (!asset)
		return 1;
	free(asset->name);
	asset->name = Copy(pToAssetPath);
	return 0;
}

int cppRemoveAsset(const char *pAssetPath)
{
	Entry **asset = Find(&assets, pAssetPath), *removed = *asset;
	if (!removed)
		return 1;
	*asset = removed->next;
	free(removed->name);
	free(removed);
	return 0;
}

int cppShutdownSubstance(void)
{
	while (assets)
		cppRemoveAsset(assets->name);
	return 0;
}

int cppSetInput_Float(void *graphHandle, const char *pInputName, float *values, unsigned numValues)
{
	KeepValues(graphHandle, pInputName, values, numValues * sizeof(float));
	return 0;
}

void cppSetInput_Int(void *graphHandle, const char *pInputName, int *values, unsigned numValues)
{
	KeepValues(graphHandle, pInputName, values, numValues * sizeof(int));
}

int cppSetInput_String(void *graphHandle, const char *pInputName, const char *value)
{
	KeepValues(graphHandle, pInputName, value, strlen(value) + 1);
	return 0;
}

int cppSetInput_Texture(void *graphHandle, const char *pInputName, int format, int mipCount, int width, int height, void *pixels)
{
	Keep(&((Graph *)graphHandle)->inputs, pInputName);
	return 0;
}

void cppGetInput_Float(void *graphHandle, const char *pInputName, float *values, unsigned numValues)
{
	ReadValues(graphHandle, pInputName, values, numValues * sizeof(float));
}

void cppGetInput_Int(void *graphHandle, const char *pInputName, int *values, unsigned numValues)
{
	ReadValues(graphHandle, pInputName, values, numValues * sizeof(int));
}

void *cppGetInput_String(void *graphHandle, const char *pInputName)
{
	Entry *input = *Find(&((Graph *)graphHandle)->inputs, pInputName);
	return Copy(input && input->values ? input->values : "");
}

int cppGetNumInputs(void *graphHandle)
{
	int count = 0;
	for (Entry *input = ((Graph *)graphHandle)->inputs; input; input = input->next)
		count++;
	return count;
}

int cppListInputs(void *graphHandle)
{
	return cppGetNumInputs(graphHandle);
}

void cppApplyPreset(void *graphHandle, const char *presetStr)
{
	Graph *graph = graphHandle;
	free(graph->preset);
	graph->preset = Copy(presetStr);
}

void *cppGetPreset(void *graphHandle)
{
	Graph *graph = graphHandle;
	return Copy(graph->preset ? graph->preset : "");
}

int cppIsValidGraphHandle(void *pGraphHandle)
{
	Graph *graph = graphs;
	while (graph && graph != pGraphHandle)
		graph = graph->next;
	return graph && !graph->removed;
}

void *cppDuplicateGraphInstance(void *graphHandle)
{
	Graph *copy = NewGraph();
	copy->source = graphHandle;
	copy->source->duplicates++;
	return copy;
}

int cppGetNumberOfDuplicatedGraphs(void *graphHandle)
{
	return ((Graph *)graphHandle)->duplicates;
}

void cppRemoveGraphInstance(void *graphHandle)
{
	Graph *graph = graphHandle;
	graph->removed = 1;
	if (graph->source)
		graph->source->duplicates--;
}

unsigned cppRenderSubstances(int bAsync, void *preComputeCallback)
{
	return ++runs;
}

int cppIsRendererBusy(unsigned runid)
{
	return 0;
}

int cppProcessQueuedOutputs(void)
{
	return 0;
}

void cppQueueSubstance(void *graphHandle)
{
}

void cppSetDirtyOutputs(void *graphHandle)
{
}

int cppGetNumOutputs(void *graphHandle)
{
	return 0;
}

void *cppGetOutputsDesc(void *graphHandle, int *pNumOutputs)
{
	*pNumOutputs = 0;
	return NULL;
}

void *cppGetColorSpaceList(void *graphHandle, int numOutputs)
{
	return NULL;
}

void *cppGetMInputs(void *graphHandle, int pNumInputs)
{
	return NULL;
}

void *cppGetInput_Ints(void *graphHandle, const char *pFieldName, int pNumInputs)
{
	return NULL;
}

void *cppGetMComboBoxItems(void *graphHandle, const char *pIdentifier, int *pNumValues)
{
	*pNumValues = 0;
	return NULL;
}

unsigned cppGetOutputHash(void *graphHandle, int outputIndex)
{
	return 0;
}

void *cppGetOutputLabelFromHash(const char *pAssetPath, unsigned outputHash)
{
	return Copy("");
}

void *cppGetOutputIdentifierFromHash(const char *pAssetPath, unsigned outputHash)
{
	return Copy("");
}

void *cppGetOutputChannelStrFromHash(const char *pAssetPath, unsigned outputHash)
{
	return Copy("");
}

int cppIsImageOutputFromHash(const char *pAssetPath, unsigned outputHash)
{
	return 0;
}

void cppGetTextureDimensions(void *graphHandle, int *pWidth, int *pHeight)
{
	*pWidth = 0;
	*pHeight = 0;
}

int cppComputeOldFileID(const char *pCharArray, int pTypeConstant)
{
	return 0;
}

void cppModifyTexturePacking(void *graphHandle, const char *pSourceNames, int *pSourceComponents, const char *pTargetName, int *pTargetComponents, int pNumComponents)
{
}

void cppOnGenerateMipMapsChanged(void *graphHandle, int bGenerateMipMaps)
{
}
