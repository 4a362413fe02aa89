# Stand-in for Ultralytics, the YOLO training framework. The exported train.py starts from pretrained
# weights (yolov8{n,s,m,l,x}{,-obb,-seg,-pose}.pt), which Ultralytics downloads from its maker's
# site; that site cannot be reached here, so a real training cannot start. YOLO(weights)
# .train(...) trains nothing: it reads the data set file it is given, counts the train and val
# images, prints one line per epoch, and writes <project>/train/weights/best.pt as a placeholder.
import os


def _read_dataset(path):
    cfg = {}
    with open(path) as f:
        for line in f:
            key, sep, value = line.split("#")[0].partition(":")
            if sep and not line.startswith(" "):
                cfg[key.strip()] = value.strip()
    return cfg


class YOLO:
    def __init__(self, weights):
        self.weights = weights

    def train(self, data, project="runs", epochs=100, device="cpu", **options):
        cfg = _read_dataset(data)
        root = os.path.join(os.path.dirname(os.path.abspath(data)), cfg.get("path", "."))
        counts = {}
        for split in ("train", "val"):
            folder = os.path.join(root, cfg.get(split, ""))
            counts[split] = len(os.listdir(folder)) if os.path.isdir(folder) else 0
        print(f"Training {self.weights} on {counts['train']} train and {counts['val']} val images, device {device}", flush=True)
        for epoch in range(1, epochs + 1):
            print(f"Epoch {epoch}/{epochs}", flush=True)
        weights = os.path.join(project, "train", "weights")
        os.makedirs(weights, exist_ok=True)
        with open(os.path.join(weights, "best.pt"), "w") as f:
            f.write("placeholder weights written by the ultralytics stand-in\n")
        print("Results saved to " + weights, flush=True)
